// ReSharper disable once CheckNamespace
namespace fentaVel.Common.Models.QueryConditions
{
    /// <summary>
    /// Defines the current condition type.
    /// </summary>
    public enum ConditionType
    {

        /// <summary>
        /// Base condition class.
        /// </summary>
        Condition,

        /// <summary>
        /// Condition for between.
        /// </summary>
        ConditionBetween,

        /// <summary>
        /// Condition for in.
        /// </summary>
        ConditionIn,

        /// <summary>
        /// Expression.
        /// </summary>
        Expression
    }
}
