/*
 * Exposes EFilterTypeHelper.IsFixFilter as an extension method on EFilterType with identical
 * results.
 */
using fentaVel.Common.Models.PackageDataStructures.Helper;

namespace fentaVel.Common.Models.PackageDataStructures.Extensions
{
    public static class EFilterTypeExtension
    {
        public static bool IsFixFilter(this EFilterType filterType)
        {
            return EFilterTypeHelper.IsFixFilter(filterType);
        }
    }
}
