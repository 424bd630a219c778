/*
 * Reasons retrieving a table can fail; None is the default zero value.
 */
namespace fentaVel.Common.Models.SapData
{
    public enum ESapTableRetrievingFailureReason
    {
        None,
        RfcNotFound,
        NotFound,
        AppendStructure,
        Structure,
        ErpException,
        Exception
    }
}
