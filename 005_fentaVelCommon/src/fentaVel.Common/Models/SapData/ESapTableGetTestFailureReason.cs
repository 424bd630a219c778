/*
 * Reasons a table get test can fail; None is the zero value.
 */
namespace fentaVel.Common.Models.SapData
{
    public enum ESapTableGetTestFailureReason
    {
        None,
        TableNotFound,
        ErpException,
        Exception
    }
}
