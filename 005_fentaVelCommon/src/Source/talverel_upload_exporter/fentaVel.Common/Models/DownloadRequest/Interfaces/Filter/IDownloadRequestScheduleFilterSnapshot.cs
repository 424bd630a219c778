/*
 * An immutable snapshot of a schedule download-request filter. It is equatable among snapshots,
 * convertible back to the mutable filter, and holds its settings as a snapshot.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestScheduleFilterSnapshot : IEquatable<IDownloadRequestScheduleFilterSnapshot>, IScheduleFilterDataStructureSnapshot, IDownloadRequestFilterSnapshot, IContraVarianceConvertibleImmutable<IDownloadRequestScheduleFilter>, IConvertibleImmutable<IDownloadRequestScheduleFilterSnapshot, IDownloadRequestScheduleFilter>
    {
        /// <summary>
        /// Typed as a snapshot, so nothing reached through this property exposes setters.
        /// </summary>
        IDownloadRequestScheduleFilterSettingsSnapshot Settings { get; }
    }
}
