/*
 * Read-only dependency field whose Transformation is a snapshot with no setter. It sits in the
 * DependencyFields of IDownloadRequestDependencySnapshot and pairs with the mutable
 * IDownloadRequestDependencyField through the generic base interfaces.
 */
using System;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestDependencyFieldSnapshot : IEquatable<IDownloadRequestDependencyFieldSnapshot>, IDependencyFieldDataStructureSnapshot,
        IDownloadRequestObjectSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestDependencyField>,
        IConvertibleImmutable<IDownloadRequestDependencyFieldSnapshot, IDownloadRequestDependencyField>
    {
        IDownloadRequestDependencyTransformationSnapshot Transformation { get; }
    }
}
