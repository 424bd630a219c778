/*
 * Mutable substring transformation with settable Start and Length. Their defaults are 0 and 1.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.DependencyTransformation {
    public interface IDependencySubstringTransformationDataStructure : IDependencyTransformationDataStructure, IObject, ISearchableObject<IObject> {
        /// <summary>
        /// Defaults to 0 through DependencySubstringTransformationDataStructureDefaultValues.
        /// </summary>
        int Start { get; set; }
        int Length { get; set; }
    }
}
