/*
 * Shared immutable base for download-request part snapshots. It pairs the validatable snapshot
 * base with an abstract conversion back to a mutable object.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    internal abstract class BaseDownloadRequestObjectSnapshot : BaseValidatableObjectSnapshot, IDownloadRequestObjectSnapshot
    {
        protected BaseDownloadRequestObjectSnapshot(IDownloadRequestObject obj)
            : base(obj)
        {
        }

        /// <inheritdoc cref="IDownloadRequestObjectSnapshot.ToMutableObject" />
        public abstract void ToMutableObject(out IDownloadRequestObject mutableObject);
    }
}
