/*
 * Mutable dependency field: the dependency field data structure contract plus a settable
 * transformation. Such fields sit in a dependency's DependencyFields, and the generic base
 * interfaces pair them with IDownloadRequestDependencyFieldSnapshot.
 */
using System;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestDependencyField : IEquatable<IDownloadRequestDependencyField>, IDependencyFieldDataStructure,
        IDownloadRequestObject,
        IContraVarianceConvertibleMutable<IDownloadRequestDependencyFieldSnapshot>,
        IConvertibleMutable<IDownloadRequestDependencyFieldSnapshot, IDownloadRequestDependencyField>
    {
        IDownloadRequestDependencyTransformation Transformation { get; set; }
    }
}
