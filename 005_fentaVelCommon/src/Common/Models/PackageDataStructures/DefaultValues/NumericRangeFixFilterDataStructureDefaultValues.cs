/*
 * Constant defaults for numeric range fix filters: global scope, numeric data type, the Between
 * clause, and required. They mirror the date and string range fix defaults apart from the data
 * type.
 */
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="INumericRangeFixFilterDataStructure"/>
    /// </summary>
    public static class NumericRangeFixFilterDataStructureDefaultValues {
        /// <summary>
        /// Global scope, as with the other fix filter defaults.
        /// </summary>
        public const EFilterScope Scope = EFilterScope.Global;

        public const EFieldDataType DataType = EFieldDataType.Numeric;

        /// <summary>
        /// Defaultvalue:<see cref="EFilterClause.Between"/>
        /// </summary>
        public const EFilterClause FilterClause = EFilterClause.Between;
        /// <summary>
        /// Required is true here, while every input filter default class sets it to false.
        /// </summary>
        public const bool IsRequired = true;
    }
}
