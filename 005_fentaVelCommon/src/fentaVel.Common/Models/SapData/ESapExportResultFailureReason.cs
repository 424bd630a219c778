/*
 * Reasons an export result can report failure; None is the zero value.
 */
namespace fentaVel.Common.Models.SapData
{
    public enum ESapExportResultFailureReason
    {
        None,
        NoExportInformation,
        NotConnected,
        RecoverableException,
        Exception,
        ErpException
    }
}
