/*
 * Constant defaults for date range fix filters: global scope, date data type, the Between clause,
 * and required set to true. These are const fields, so each value is compiled into every assembly
 * that reads it. Changing one only takes effect once those assemblies are rebuilt.
 */
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="IDateTimeRangeFixFilterDataStructure"/>
    /// </summary>
    public static class DateTimeRangeFixFilterDataStructureDefaultValues {
        /// <summary>
        /// Global, whereas the input filter default classes use System.
        /// </summary>
        public const EFilterScope Scope = EFilterScope.Global;

        /// <summary>
        /// Date, the same data type the single-date fix filter defaults use.
        /// </summary>
        public const EFieldDataType DataType = EFieldDataType.Date;

        /// <summary>
        /// /Defaultvalue:<see cref="EFilterClause.Between"/>
        /// </summary>
        public const EFilterClause FilterClause = EFilterClause.Between;

        /// <summary>
        /// Defaultvalue:<see langword="true"/>
        /// </summary>
        public const bool IsRequired = true;
    }
}
