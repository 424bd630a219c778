/*
 * Classifies filter clauses and translates them into the query-condition operator enum. Both
 * methods list each known clause explicitly and throw rather than fall back, so a new
 * EFilterClause member has to be added to both switches.
 */
using System;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.Models.PackageDataStructures.Helper
{
    public static class EFilterClauseHelper
    {
        /// <summary>
        /// Between is the only clause that takes two bounds; every other listed clause returns
        /// false.
        /// </summary>
        public static bool IsRangeFilterClause(EFilterClause filterClause)
        {
            switch (filterClause)
            {
                case EFilterClause.Between:
                    return true;
                case EFilterClause.Equal:
                case EFilterClause.NotEqual:
                case EFilterClause.Like:
                case EFilterClause.NotLike:
                case EFilterClause.Greater:
                case EFilterClause.GreaterEqual:
                case EFilterClause.Less:
                case EFilterClause.LessEqual:
                case EFilterClause.In:
                    return false;
                // An unlisted value, such as a new enum member or an integer cast to
                // EFilterClause, throws ArgumentException without a message.
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Maps each clause to the EOperatorType member of the same name, for example GreaterEqual
        /// to GreaterEqual; unlisted values throw ArgumentException.
        /// </summary>
        public static EOperatorType ToOperatorType(EFilterClause filterClause)
        {
            switch (filterClause)
            {
                case EFilterClause.Equal:
                    return EOperatorType.Equal;
                case EFilterClause.NotEqual:
                    return EOperatorType.NotEqual;
                case EFilterClause.Like:
                    return EOperatorType.Like;
                case EFilterClause.NotLike:
                    return EOperatorType.NotLike;
                case EFilterClause.Greater:
                    return EOperatorType.Greater;
                case EFilterClause.GreaterEqual:
                    return EOperatorType.GreaterEqual;
                case EFilterClause.Less:
                    return EOperatorType.Less;
                case EFilterClause.LessEqual:
                    return EOperatorType.LessEqual;
                case EFilterClause.Between:
                    return EOperatorType.Between;
                case EFilterClause.In:
                    return EOperatorType.In;
                default:
                    throw new ArgumentException();
            }
        }
    }
}
