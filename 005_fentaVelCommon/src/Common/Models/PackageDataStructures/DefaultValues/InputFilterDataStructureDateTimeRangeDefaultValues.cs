using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="IInputFilterDataStructure"/>
    /// </summary>
    public static class InputFilterDataStructureDateTimeRangeDefaultValues {
        /// <summary>
        /// Defaultvalue:<see cref="EFilterScope.System"/>
        /// </summary>
        public const EFilterScope Scope = EFilterScope.System;

        /// <summary>
        /// Defaultvalue:<see langword="false"/>
        /// </summary>
        public const bool IsRequired = false;

        /// <summary>
        /// Defaultvalue:<see cref="EFilterClause.Between"/>
        /// </summary>
        public const EFilterClause FilterClause = EFilterClause.Between;

        /// <summary>
        /// Defaultvalue:<see cref="EFieldDataType.Date"/>
        /// </summary>
        public const EFieldDataType DataType = EFieldDataType.Date;
    }
}
