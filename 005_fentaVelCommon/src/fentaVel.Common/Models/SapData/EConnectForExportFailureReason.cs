/*
 * Reasons connecting for an export can fail; None is the zero value.
 */
namespace fentaVel.Common.Models.SapData
{
    public enum EConnectForExportFailureReason
    {
        None,
        NoExportInformation,
        RecoverableException,
        ErpException,
        Exception
    }
}
