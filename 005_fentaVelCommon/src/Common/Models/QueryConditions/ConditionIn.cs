using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace fentaVel.Common.Models.QueryConditions
{
    /// <summary>
    /// A condition for a field in a list of values (e.g. <c>BUKRS IN ('1000', '2000')</c>).
    /// </summary>
    public sealed class ConditionIn : Condition
    {
        public ConditionIn(string fieldname, IEnumerable<string> values, bool escapeAndQuoteValues)
            : base(fieldname, EOperatorType.In, null, escapeAndQuoteValues)
        {
            Values = new ReadOnlyCollection<string>(values?.ToList() ?? new List<string>());
        }

        /// <inheritdoc />
        public override ConditionType Type => ConditionType.ConditionIn;

        /// <summary>
        /// Gets the values.
        /// </summary>
        public ReadOnlyCollection<string> Values { get; }
    }
}
