/*
 * Mutable base for dependency transformations of a download request. It adds nothing to the shared
 * request object except the snapshot conversion and a TransformationType that each subclass fixes
 * to report which kind of transformation it is.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.PackageDataStructures;
using System;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    internal abstract class BaseDownloadRequestDependencyTransformation : BaseDownloadRequestObject,
        IDownloadRequestDependencyTransformation
    {
        protected BaseDownloadRequestDependencyTransformation(Guid objectId)
            : base(objectId)
        {
        }

        /// <summary>
        /// All state restored from the snapshot is handled by the base constructor; this layer
        /// keeps no fields of its own.
        /// </summary>
        protected BaseDownloadRequestDependencyTransformation(IDownloadRequestDependencyTransformationSnapshot snapshot)
            : base(snapshot)
        {
        }

        /// <inheritdoc cref="IDownloadRequestDependencyTransformation.ToImmutable" />
        public abstract void ToImmutable(out IDownloadRequestDependencyTransformationSnapshot immutable);

        /// <inheritdoc />
        public abstract EDependencyTransformationType TransformationType { get; }
    }
}
