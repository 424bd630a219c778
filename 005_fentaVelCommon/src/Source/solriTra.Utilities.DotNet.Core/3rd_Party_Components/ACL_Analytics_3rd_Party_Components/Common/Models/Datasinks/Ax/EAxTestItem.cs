/*
 * Names which AX part a test checks; None comes first, so it is the enum default.
 */
namespace fentaVel.Common.Models.Datasinks.Ax
{
    public enum EAxTestItem
    {
        None,
        Database,
        Api,
        Repository
    }
}
