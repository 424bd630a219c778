/*
 * Immutable counterpart of the activatable base: it captures the active flag once at construction,
 * and subclasses supply the conversion back to a mutable object.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    internal abstract class BaseActivatableDownloadRequestObjectSnapshot : BaseDownloadRequestObjectSnapshot,
        IActivatableDownloadRequestObjectSnapshot
    {
        protected BaseActivatableDownloadRequestObjectSnapshot(IActivatableDownloadRequestObject obj)
            : base(obj)
        {
            // The flag is copied at this moment, so later changes on the mutable object do not
            // reach the snapshot.
            IsActive = obj.IsActive;
        }

        /// <inheritdoc cref="IActivatableDownloadRequestObjectSnapshot.ToMutableObject" />
        public abstract void ToMutableObject(out IActivatableDownloadRequestObject mutableObject);

        public bool IsActive { get; }
    }
}
