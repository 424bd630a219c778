/*
 * Parts whose setup can fail when export information is set; None is zero.
 */
namespace fentaVel.Common.Models.SapData
{
    public enum ESetExportInformationFailureReason
    {
        None,
        Connection,
        SapTable,
        ReadTableExportSettings,
        Other
    }
}
