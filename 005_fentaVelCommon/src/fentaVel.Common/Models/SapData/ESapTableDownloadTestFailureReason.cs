/*
 * Reasons a table download test can fail; None is the zero value.
 */
namespace fentaVel.Common.Models.SapData
{
    public enum ESapTableDownloadTestFailureReason
    {
        None,
        TableNotFound,
        ErpException,
        Exception
    }
}
