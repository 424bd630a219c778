/*
 * Shared mutable base for every download-request part. It adds the conversion to an immutable
 * snapshot on top of the validatable object base, and every part can be built either from a fresh
 * id or from a snapshot.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using System;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    internal abstract class BaseDownloadRequestObject : BaseValidatableObject, IDownloadRequestObject
    {
        protected BaseDownloadRequestObject(Guid objectId)
            : base(objectId)
        {
        }

        /// <summary>
        /// Lets any part be rebuilt from its snapshot; the inherited base decides what is restored.
        /// </summary>
        protected BaseDownloadRequestObject(IDownloadRequestObjectSnapshot snapshot)
            : base(snapshot)
        {
        }

        /// <inheritdoc cref="IDownloadRequestObject.ToImmutable" />
        public abstract void ToImmutable(out IDownloadRequestObjectSnapshot immutable);
    }
}
