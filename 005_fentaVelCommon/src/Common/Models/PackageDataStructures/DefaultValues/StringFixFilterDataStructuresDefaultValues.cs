using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Default values for <see cref="IStringEmptyFilterDataStructure"/> and <see cref="IStringNotEmptyFilterDataStructure"/>
    /// </summary>
    public static class StringFixFilterDataStructuresDefaultValues {
        public const EFieldDataType DataType = EFieldDataType.String;

        public const EFilterScope Scope = EFilterScope.Global;

        /// <summary>
        /// Default Value: <see langword="true"/>
        /// </summary>
        public const bool IsRequired = true;
    }
}
