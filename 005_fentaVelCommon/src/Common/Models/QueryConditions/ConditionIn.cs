using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using fentaVel.Common.Models.QueryConditions.Interfaces;

// ReSharper disable once CheckNamespace
namespace fentaVel.Common.Models.QueryConditions
{
    /// <summary>
    /// A condition for a field in a list of values (e.g. <c>BUKRS IN ('1000', '2000')</c>).
    /// </summary>
    public sealed class ConditionIn : ICondition
    {
        public ConditionIn(string fieldname, IEnumerable<string> values, bool escapeAndQuoteValues)
        {
            Fieldname = fieldname;
            Values = new ReadOnlyCollection<string>(values?.ToList() ?? new List<string>());
            EscapeAndQuoteValues = escapeAndQuoteValues;
        }

        /// <inheritdoc />
        public ConditionType Type => ConditionType.ConditionIn;

        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        public string Fieldname { get; }

        /// <summary>
        /// Gets the values.
        /// </summary>
        public ReadOnlyCollection<string> Values { get; }

        /// <summary>
        /// Gets a value indicating whether the values are escaped and quoted in the query.
        /// </summary>
        public bool EscapeAndQuoteValues { get; }
    }
}
