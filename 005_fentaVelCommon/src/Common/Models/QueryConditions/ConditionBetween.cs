// ReSharper disable once CheckNamespace
namespace fentaVel.Common.Models.QueryConditions
{
    /// <summary>
    /// A condition for a field between two values (e.g. <c>GJAHR BETWEEN '2019' AND '2020'</c>).
    /// </summary>
    public sealed class ConditionBetween : Condition
    {
        public ConditionBetween(string fieldname, string fromValue, string toValue, bool escapeAndQuoteValues)
            : base(fieldname, EOperatorType.Between, null, escapeAndQuoteValues)
        {
            FromValue = fromValue;
            ToValue = toValue;
        }

        /// <inheritdoc />
        public override ConditionType Type => ConditionType.ConditionBetween;

        /// <summary>
        /// Gets the lower bound.
        /// </summary>
        public string FromValue { get; }

        /// <summary>
        /// Gets the upper bound.
        /// </summary>
        public string ToValue { get; }
    }
}
