/*
 * Mutable substring dependency transformation for download requests. It takes its substring data
 * from the package data-structure interface, joins the download-request transformation family and
 * pairs with its snapshot through the convertible interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.DependencyTransformation;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation
{
    public interface IDownloadRequestDependencySubstringTransformation : IEquatable<IDownloadRequestDependencySubstringTransformation>,
        IDependencySubstringTransformationDataStructure,
        IDownloadRequestDependencyTransformation,
        IContraVarianceConvertibleMutable<IDownloadRequestDependencySubstringTransformationSnapshot>,
        IConvertibleMutable<IDownloadRequestDependencySubstringTransformationSnapshot, IDownloadRequestDependencySubstringTransformation>
    {
    }
}
