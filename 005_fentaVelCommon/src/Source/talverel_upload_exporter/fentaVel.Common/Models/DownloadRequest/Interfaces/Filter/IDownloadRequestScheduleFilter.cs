/*
 * A mutable schedule filter for download requests that combines the shared schedule-filter data
 * structure with the request filter contract, equality and snapshot conversion.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestScheduleFilter : IEquatable<IDownloadRequestScheduleFilter>, IScheduleFilterDataStructure, IDownloadRequestFilter, IContraVarianceConvertibleMutable<IDownloadRequestScheduleFilterSnapshot>, IConvertibleMutable<IDownloadRequestScheduleFilterSnapshot, IDownloadRequestScheduleFilter>
    {
        /// <summary>
        /// Replaceable as a whole, and its settings report a recurrence type.
        /// </summary>
        IDownloadRequestScheduleFilterSettings Settings { get; set; }
    }
}
