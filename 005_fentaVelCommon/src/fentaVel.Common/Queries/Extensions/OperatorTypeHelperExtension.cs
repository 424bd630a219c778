/*
 * Turns a comparison operator value into the SQL text used for it in a WHERE clause. Operands are
 * not included, so callers must add them, e.g. quoting strings with EscapeAndQuote.
 */
using System;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.Queries.Extensions
{
    /// <summary>
    /// Provides helper extension methods for the <see cref="EOperatorType"/> enum.
    /// </summary>
    public static class OperatorTypeHelperExtension
    {
        /// <summary>
        /// The operator as written in a WHERE clause.
        /// </summary>
        public static string AsString(this EOperatorType operatorType)
        {
            switch (operatorType)
            {
                case EOperatorType.Equal:
                    return "=";
                case EOperatorType.Like:
                    return "LIKE";
                case EOperatorType.NotEqual:
                    // The standard SQL form of not-equal is returned.
                    return "<>";
                case EOperatorType.Greater:
                    return ">";
                case EOperatorType.GreaterEqual:
                    return ">=";
                case EOperatorType.Less:
                    return "<";
                case EOperatorType.LessEqual:
                    return "<=";
                case EOperatorType.NotLike:
                    return "NOT LIKE";
                case EOperatorType.Between:
                    // Only the keyword comes back; the caller must add both bounds, joined by AND.
                    return "BETWEEN";
                case EOperatorType.In:
                    return "IN";
                default:
                    // Values outside the cases listed, e.g. an int cast to the enum, throw instead
                    // of producing a partial clause.
                    throw new ArgumentOutOfRangeException(nameof(operatorType), operatorType, null);
            }
        }
    }
}
