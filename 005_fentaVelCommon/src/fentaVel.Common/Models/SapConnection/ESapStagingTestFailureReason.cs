/*
 * Reasons a staging test can fail; None is the default zero value.
 */
namespace fentaVel.Common.Models.SapConnection
{
    public enum ESapStagingTestFailureReason
    {
        None,
        InvalidCredentials,
        NotRegistered,
        TableNotFound,
        Exception,
        ErpException
    }
}
