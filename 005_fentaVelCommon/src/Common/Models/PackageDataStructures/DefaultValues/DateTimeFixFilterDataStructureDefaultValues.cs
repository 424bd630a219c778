using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="IDateTimeFixFilterDataStructure"/>
    /// </summary>
    public static class DateTimeFixFilterDataStructureDefaultValues {
        /// <summary>
        /// Defaultvalue:<see cref="EFilterScope.Global"/>
        /// </summary>
        public const EFilterScope Scope = EFilterScope.Global;

        /// <summary>
        /// Defaultvalue:<see cref="EFieldDataType.Date"/>
        /// </summary>
        public const EFieldDataType DataType = EFieldDataType.Date;

        /// <summary>
        /// Defaultvalue:<see langword="true"/>
        /// </summary>
        public const bool IsRequired = true;
    }
}
