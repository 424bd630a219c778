/*
 * Reasons a bulk staging test can fail; None is the zero value.
 */
namespace fentaVel.Common.Models.SapConnection
{
    public enum ESapBulkStagingTestFailureReason
    {
        None,
        InvalidLicense,
        UserDoesNotExist
    }
}
