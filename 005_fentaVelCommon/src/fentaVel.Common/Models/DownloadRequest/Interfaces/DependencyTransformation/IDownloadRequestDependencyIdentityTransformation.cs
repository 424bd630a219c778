/*
 * Mutable identity dependency transformation that adds no members; it brings equality with its own
 * type and two-way conversion with the matching snapshot type through the shared convertible
 * interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation
{
    public interface IDownloadRequestDependencyIdentityTransformation : IEquatable<IDownloadRequestDependencyIdentityTransformation>,
        IDownloadRequestDependencyTransformation,
        IContraVarianceConvertibleMutable<IDownloadRequestDependencyIdentityTransformationSnapshot>,
        IConvertibleMutable<IDownloadRequestDependencyIdentityTransformationSnapshot, IDownloadRequestDependencyIdentityTransformation>
    {
    }
}
