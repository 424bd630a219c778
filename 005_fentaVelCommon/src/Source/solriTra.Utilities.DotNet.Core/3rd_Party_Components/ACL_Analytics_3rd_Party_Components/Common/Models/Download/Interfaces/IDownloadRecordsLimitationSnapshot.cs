/*
 * Read-only record limit pairing an EDownloadRecordLimitType with an int Limit, the getter-only
 * form of IDownloadRecordsLimitation.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Download.Interfaces
{
    public interface IDownloadRecordsLimitationSnapshot : IEquatable<IDownloadRecordsLimitationSnapshot>,
                                                          IDownloadObjectSnapshot,
                                                          IConvertibleImmutable<IDownloadRecordsLimitationSnapshot, IDownloadRecordsLimitation>
    {
        EDownloadRecordLimitType LimitType { get; }
        int Limit { get; }
    }
}
