/*
 * Immutable counterpart of the dependency transformation base. It stores no data of its own,
 * leaving the transformation kind and the conversion back to a mutable object to each concrete
 * snapshot.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    internal abstract class BaseDownloadRequestDependencyTransformationSnapshot : BaseDownloadRequestObjectSnapshot,
        IDownloadRequestDependencyTransformationSnapshot
    {
        /// <summary>
        /// Only the data held by the shared snapshot base is captured here.
        /// </summary>
        protected BaseDownloadRequestDependencyTransformationSnapshot(IDownloadRequestDependencyTransformation obj)
            : base(obj)
        {
        }

        /// <inheritdoc cref="IDownloadRequestDependencyTransformationSnapshot.ToMutableObject" />
        public abstract void ToMutableObject(out IDownloadRequestDependencyTransformation mutableObject);

        /// <inheritdoc />
        public abstract EDependencyTransformationType TransformationType { get; }
    }
}
