/*
 * Initial values for an AX test result record: no test item and not successful.
 */
namespace fentaVel.Common.Models.Datasinks.Ax.DefaultValues
{
    public static class AxTestResultRecordDefaultValues
    {
        public const EAxTestItem TestItem = EAxTestItem.None;
        public const bool Success = false;
        public const string ErrorMessage = "";
    }
}
