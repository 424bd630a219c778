/*
 * Whether a download caps its record count; NoLimit is 0 and so is the default.
 */
namespace fentaVel.Common.Models.Download
{
    public enum EDownloadRecordLimitType
    {
        NoLimit,
        Limited,
    }
}
