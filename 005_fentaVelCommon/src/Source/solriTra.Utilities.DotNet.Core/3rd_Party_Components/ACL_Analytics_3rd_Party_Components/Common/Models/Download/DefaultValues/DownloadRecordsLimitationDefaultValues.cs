/*
 * Downloads start with no record limit unless one is set.
 */
namespace fentaVel.Common.Models.Download.DefaultValues
{
    public static class DownloadRecordsLimitationDefaultValues
    {
        public const EDownloadRecordLimitType LimitType = EDownloadRecordLimitType.NoLimit;
    }
}
