/*
 * Field data types; All, listed first, is the zero default value.
 */
namespace fentaVel.Common.Models.PackageDataStructures
{
    public enum EFieldDataType
    {
        All,
        String,
        Numeric,
        Date
    }
}
