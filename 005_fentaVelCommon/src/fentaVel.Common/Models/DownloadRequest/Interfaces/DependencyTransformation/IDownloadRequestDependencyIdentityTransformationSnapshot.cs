/*
 * Read-only snapshot of the identity dependency transformation that adds no members; it only ties
 * equality and conversion back to the mutable identity transformation through the generic
 * convertible interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation
{
    public interface IDownloadRequestDependencyIdentityTransformationSnapshot : IEquatable<IDownloadRequestDependencyIdentityTransformationSnapshot>,
        IDownloadRequestDependencyTransformationSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestDependencyIdentityTransformation>,
        IConvertibleImmutable<IDownloadRequestDependencyIdentityTransformationSnapshot, IDownloadRequestDependencyIdentityTransformation>
    {
    }
}
