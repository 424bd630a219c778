/*
 * Reasons a registration test can fail; None is the zero value.
 */
namespace fentaVel.Common.Models.SapConnection
{
    public enum ESapConnectionIsRegisteredTestFailureReason
    {
        None,
        NotRegistered,
        Exception,
        ErpException
    }
}
