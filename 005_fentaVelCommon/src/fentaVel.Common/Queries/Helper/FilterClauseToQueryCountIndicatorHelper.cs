/*
 * Maps each filter clause to a count indicator with one switch expression: Equal and Like give
 * Max, NotEqual and NotLike give SingleAnd, the four comparison clauses give SingleOr, and In
 * gives Single.
 */
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Queries.Enums;

namespace fentaVel.Common.Queries.Helper
{
    public static class FilterClauseToQueryCountIndicatorHelper
    {
        public static EFilterClauseToQueryCountIndicator ToQueryCountIndicator(this EFilterClause filterClause)
        {
            // Any other clause value falls through to None instead of throwing.
            return filterClause switch
            {
                EFilterClause.Equal or EFilterClause.Like => EFilterClauseToQueryCountIndicator.Max,
                EFilterClause.NotEqual or EFilterClause.NotLike => EFilterClauseToQueryCountIndicator.SingleAnd,
                EFilterClause.Greater or EFilterClause.GreaterEqual or EFilterClause.Less
                    or EFilterClause.LessEqual => EFilterClauseToQueryCountIndicator.SingleOr,
                EFilterClause.In => EFilterClauseToQueryCountIndicator.Single,
                _ => EFilterClauseToQueryCountIndicator.None
            };
        }
    }
}
