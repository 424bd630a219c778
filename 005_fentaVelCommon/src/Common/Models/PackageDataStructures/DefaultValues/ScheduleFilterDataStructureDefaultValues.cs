using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="IScheduleFilterDataStructure"/>
    /// </summary>
    public static class ScheduleFilterDataStructureDefaultValues {
        /// <summary>
        /// Defaultvalue: <see cref="EFieldDataType.Date"/>
        /// </summary>
        public const EFieldDataType DataType = EFieldDataType.Date;

        public const EFilterScope Scope = EFilterScope.Global;

        /// <summary>
        /// Defaultvalue: <see cref="EFilterClause.Between"/>
        /// </summary>
        public const EFilterClause FilterClause = EFilterClause.Between;

        /// <summary>
        /// Defaultvalue: <see langword="false"/>
        /// </summary>
        public const bool IsRequired = false;
    }
}
