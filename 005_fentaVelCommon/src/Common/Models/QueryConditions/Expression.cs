using fentaVel.Common.Models.QueryConditions.Interfaces;

// ReSharper disable once CheckNamespace
namespace fentaVel.Common.Models.QueryConditions
{
    /// <summary>
    /// Two conditions joined by a logical operator, optionally in brackets.
    /// </summary>
    public sealed class Expression : ICondition
    {
        /// <inheritdoc />
        public ConditionType Type => ConditionType.Expression;

        /// <summary>
        /// Gets or sets the first condition.
        /// </summary>
        public ICondition ConditionOne { get; set; }

        /// <summary>
        /// Gets or sets the second condition.
        /// </summary>
        public ICondition ConditionTwo { get; set; }

        /// <summary>
        /// Gets or sets the operator joining both conditions.
        /// </summary>
        public ELogicalOperatorType LogicalOperator { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the expression stands in brackets.
        /// </summary>
        public bool HasBrackets { get; set; }
    }
}
