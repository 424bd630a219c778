/*
 * An immutable snapshot of a predefined download-request filter, equatable among snapshots and
 * convertible back to the mutable filter.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestPredefinedFilterSnapshot : IEquatable<IDownloadRequestPredefinedFilterSnapshot>, IPredefinedInputFilterDataStructureSnapshot, IDownloadRequestFilterSnapshot, IContraVarianceConvertibleImmutable<IDownloadRequestPredefinedFilter>, IConvertibleImmutable<IDownloadRequestPredefinedFilterSnapshot, IDownloadRequestPredefinedFilter>
    {
        /// <summary>
        /// Holds a settings snapshot instead of mutable settings, so the settings reached through
        /// this property offer getters only.
        /// </summary>
        IDownloadRequestPredefinedFilterSettingsSnapshot Settings { get; }
    }
}
