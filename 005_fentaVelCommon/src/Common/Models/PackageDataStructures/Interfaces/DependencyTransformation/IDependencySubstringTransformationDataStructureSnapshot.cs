/*
 * Read-only counterpart of the substring transformation. Start and Length have getters only, and
 * it builds on immutable base interfaces.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.DependencyTransformation {
    public interface IDependencySubstringTransformationDataStructureSnapshot : IDependencyTransformationDataStructureSnapshot, IImmutableObject, ISearchableObject<IImmutableObject> {
        /// <summary>
        /// Getter only, unlike the settable Start on the mutable interface.
        /// </summary>
        int Start { get; }
        int Length { get; }
    }
}
