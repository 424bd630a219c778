using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="IInputFilterDataStructure"/>
    /// </summary>
    public static class InputFilterDataStructureNumericDefaultValues {
        /// <summary>
        /// Defaultvalue:<see cref="EFilterScope.System"/>
        /// </summary>
        public const EFilterScope Scope = EFilterScope.System;

        /// <summary>
        /// Defaultvalue:<see langword="false"/>
        /// </summary>
        public const bool IsRequired = false;

        /// <summary>
        /// Defaultvalue:<see cref="EFilterClause.Equal"/>
        /// </summary>
        public const EFilterClause FilterClause = EFilterClause.Equal;

        /// <summary>
        /// Defaultvalue:<see cref="EFieldDataType.Numeric"/>
        /// </summary>
        public const EFieldDataType DataType = EFieldDataType.Numeric;
    }
}
