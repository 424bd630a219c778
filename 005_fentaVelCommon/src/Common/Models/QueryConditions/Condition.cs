using fentaVel.Common.Models.QueryConditions.Interfaces;

// ReSharper disable once CheckNamespace
namespace fentaVel.Common.Models.QueryConditions
{
    /// <summary>
    /// A condition comparing a field with a value (e.g. <c>BUKRS = '1000'</c>); the base of
    /// <see cref="ConditionBetween"/> and <see cref="ConditionIn"/>.
    /// </summary>
    public class Condition : ICondition
    {
        public Condition(string fieldname, EOperatorType @operator, string value, bool escapeAndQuoteValues)
        {
            Fieldname = fieldname;
            Operator = @operator;
            Value = value;
            EscapeAndQuoteValues = escapeAndQuoteValues;
        }

        /// <inheritdoc />
        public virtual ConditionType Type => ConditionType.Condition;

        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        public string Fieldname { get; }

        /// <summary>
        /// Gets the operator.
        /// </summary>
        public EOperatorType Operator { get; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Gets a value indicating whether the value is escaped and quoted in the query.
        /// </summary>
        public bool EscapeAndQuoteValues { get; }
    }
}
