/*
 * Carries the filter conditions and the key-field filter for an SAP export unchanged. The
 * constructor takes both as given and does not check them for null.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.QueryConditions.Interfaces;

namespace fentaVel.Common.Models.SapData
{
    public sealed class SapExportParameters
    {
        public SapExportParameters(List<ICondition> filterConditions, ICondition keyFieldFilter)
        {
            FilterConditions = filterConditions;
            KeyFieldFilter = keyFieldFilter;
        }

        public List<ICondition> FilterConditions { get; }

        public ICondition KeyFieldFilter { get; }

        /// <summary>
        /// Shows the condition count, so a null FilterConditions list makes this throw.
        /// </summary>
        public override string ToString() =>
            $"{nameof(SapExportParameters)}[" +
            $"{nameof(FilterConditions)}={FilterConditions.Count}," +
            $"{nameof(KeyFieldFilter)}={KeyFieldFilter}]";
    }
}
