using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="INumericFixFilterDataStructure"/>
    /// </summary>
    public static class NumericFixFilterDataStructureDefaultValues {
        /// <summary>
        /// Defaultvalue:<see cref="EFilterScope.Global"/>
        /// </summary>
        public const EFilterScope Scope = EFilterScope.Global;

        /// <summary>
        /// Defaultvalue:<see cref="EFieldDataType.Numeric"/>
        /// </summary>
        public const EFieldDataType DataType = EFieldDataType.Numeric;

        /// <summary>
        /// Defaultvalue:<see langword="true"/>
        /// </summary>
        public const bool IsRequired = true;
    }
}
