/*
 * Reasons a reachability test can fail; None is the zero value.
 */
namespace fentaVel.Common.Models.SapConnection
{
    public enum ESapConnectionIsReachableTestFailureReason
    {
        None,
        Exception,
        ErpException,
        InvalidCredentials
    }
}
