/*
 * Mutable record limit for a download: a limit type and an integer Limit.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Download.Interfaces
{
    public interface IDownloadRecordsLimitation : IEquatable<IDownloadRecordsLimitation>,
                                                  IDownloadObject,
                                                  IConvertibleMutable<IDownloadRecordsLimitationSnapshot, IDownloadRecordsLimitation>
    {
        EDownloadRecordLimitType LimitType { get; set; }
        /// <summary>
        /// Kept next to LimitType; by default LimitType is NoLimit.
        /// </summary>
        int Limit { get; set; }
    }
}
