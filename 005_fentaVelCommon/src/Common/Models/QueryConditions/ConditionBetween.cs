using fentaVel.Common.Models.QueryConditions.Interfaces;

// ReSharper disable once CheckNamespace
namespace fentaVel.Common.Models.QueryConditions
{
    /// <summary>
    /// A condition for a field between two values (e.g. <c>GJAHR BETWEEN '2019' AND '2020'</c>).
    /// </summary>
    public sealed class ConditionBetween : ICondition
    {
        public ConditionBetween(string fieldname, string fromValue, string toValue, bool escapeAndQuoteValues)
        {
            Fieldname = fieldname;
            FromValue = fromValue;
            ToValue = toValue;
            EscapeAndQuoteValues = escapeAndQuoteValues;
        }

        /// <inheritdoc />
        public ConditionType Type => ConditionType.ConditionBetween;

        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        public string Fieldname { get; }

        /// <summary>
        /// Gets the lower bound.
        /// </summary>
        public string FromValue { get; }

        /// <summary>
        /// Gets the upper bound.
        /// </summary>
        public string ToValue { get; }

        /// <summary>
        /// Gets a value indicating whether the values are escaped and quoted in the query.
        /// </summary>
        public bool EscapeAndQuoteValues { get; }
    }
}
