/*
 * Decides whether a filter type is one of the six Fix kinds, the single and range forms for
 * DateTime, Numeric and String.
 */
namespace fentaVel.Common.Models.PackageDataStructures.Helper
{
    public static class EFilterTypeHelper
    {
        public static bool IsFixFilter(EFilterType filterType)
        {
            // An unrecognized value returns false here instead of throwing, unlike the clause
            // helper.
            return filterType == EFilterType.DateTimeFix ||
                   filterType == EFilterType.DateTimeRangeFix ||
                   filterType == EFilterType.NumericFix ||
                   filterType == EFilterType.NumericRangeFix ||
                   filterType == EFilterType.StringFix ||
                   filterType == EFilterType.StringRangeFix;
        }
    }
}
