/*
 * Defaults for not-empty string filters: string data type, global scope, and required. The values
 * match StringEmptyFilterDataStructureDefaultValues and
 * StringFixFilterDataStructuresDefaultValues, and no FilterClause default is given.
 */
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="IStringNotEmptyFilterDataStructure"/>
    /// </summary>
    public static class StringNotEmptyFilterDataStructureDefaultValues {
        /// <summary>
        /// String data type, the same as the empty-string filter defaults.
        /// </summary>
        public const EFieldDataType DataType = EFieldDataType.String;

        /// <summary>
        /// Global scope, like the other fix filter defaults.
        /// </summary>
        public const EFilterScope Scope = EFilterScope.Global;

        /// <summary>
        /// Defaultvalue:<see langword="true"/>
        /// </summary>
        public const bool IsRequired = true;
    }
}
