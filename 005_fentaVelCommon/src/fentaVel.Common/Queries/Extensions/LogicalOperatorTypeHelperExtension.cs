using System;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.Queries.Extensions
{
    /// <summary>
    /// Provides helper extension methods for the <see cref="ELogicalOperatorType"/> enum.
    /// </summary>
    public static class LogicalOperatorTypeHelperExtension
    {
        /// <summary>
        /// The operator as written in a WHERE clause.
        /// </summary>
        public static string AsString(this ELogicalOperatorType logicalOperator)
        {
            switch (logicalOperator)
            {
                case ELogicalOperatorType.And:
                    return "AND";
                case ELogicalOperatorType.Or:
                    return "OR";
                default:
                    throw new ArgumentOutOfRangeException(nameof(logicalOperator), logicalOperator, null);
            }
        }
    }
}
