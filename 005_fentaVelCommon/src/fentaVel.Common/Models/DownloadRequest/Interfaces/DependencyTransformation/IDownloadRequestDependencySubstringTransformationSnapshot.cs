/*
 * Read-only substring dependency transformation. It combines the package snapshot data-structure
 * interface with the download-request snapshot family and converts back to the mutable substring
 * transformation through the generic convertible interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.DependencyTransformation;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation
{
    public interface IDownloadRequestDependencySubstringTransformationSnapshot : IEquatable<IDownloadRequestDependencySubstringTransformationSnapshot>,
        IDependencySubstringTransformationDataStructureSnapshot,
        IDownloadRequestDependencyTransformationSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestDependencySubstringTransformation>,
        IConvertibleImmutable<IDownloadRequestDependencySubstringTransformationSnapshot, IDownloadRequestDependencySubstringTransformation>
    {
    }
}
