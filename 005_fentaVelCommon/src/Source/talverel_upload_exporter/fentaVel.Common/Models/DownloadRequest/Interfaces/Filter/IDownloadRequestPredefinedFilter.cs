/*
 * A mutable predefined filter for download requests. It is equatable with its own kind,
 * convertible to its snapshot, and holds a Settings object that can be replaced.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestPredefinedFilter : IEquatable<IDownloadRequestPredefinedFilter>, IPredefinedInputFilterDataStructure, IDownloadRequestFilter, IContraVarianceConvertibleMutable<IDownloadRequestPredefinedFilterSnapshot>, IConvertibleMutable<IDownloadRequestPredefinedFilterSnapshot, IDownloadRequestPredefinedFilter>
    {
        /// <summary>
        /// Typed as a validatable child object of this filter interface, so the settings are tied
        /// to the filter kind.
        /// </summary>
        IDownloadRequestPredefinedFilterSettings Settings { get; set; }
    }
}
