/*
 * Exposes the two EFilterClauseHelper methods as extension methods on EFilterClause, so they keep
 * its rules, including the ArgumentException for any clause outside its switch cases.
 */
using fentaVel.Common.Models.PackageDataStructures.Helper;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.Models.PackageDataStructures.Extensions
{
    public static class FilterClauseExtension
    {
        public static bool IsRangeFilterClause(this EFilterClause filterClause)
        {
            return EFilterClauseHelper.IsRangeFilterClause(filterClause);
        }

        public static EOperatorType ToOperatorType(this EFilterClause filterClause)
        {
            return EFilterClauseHelper.ToOperatorType(filterClause);
        }
    }
}
