/*
 * Mutable base for download-request parts that carry an active flag. New objects start active,
 * while objects rebuilt from a snapshot take the snapshot's flag. Subclasses supply the snapshot
 * conversion and RemoveInactiveAndUnused.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using System;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    internal abstract class BaseActivatableDownloadRequestObject : BaseDownloadRequestObject, IActivatableDownloadRequestObject
    {
        protected BaseActivatableDownloadRequestObject(Guid objectId)
            : base(objectId)
        {
            // A freshly created object is active until it is switched off.
            IsActive = true;
        }

        protected BaseActivatableDownloadRequestObject(IActivatableDownloadRequestObjectSnapshot snapshot)
            : base(snapshot)
        {
            // Restores the flag exactly as the snapshot recorded it.
            IsActive = snapshot.IsActive;
        }

        /// <inheritdoc cref="IActivatableDownloadRequestObject.ToImmutable" />
        public abstract void ToImmutable(out IActivatableDownloadRequestObjectSnapshot immutable);

        public virtual bool IsActive { get; set; }

        public abstract void RemoveInactiveAndUnused();
    }
}
