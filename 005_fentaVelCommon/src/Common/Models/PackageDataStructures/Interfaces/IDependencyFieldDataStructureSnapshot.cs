/*
 * Immutable counterpart of the dependency field data structure. Both name properties have getters
 * only.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    public interface IDependencyFieldDataStructureSnapshot : IImmutableObject, ISearchableObject<IImmutableObject> {
        string DependencyFieldName { get; }
        string ResultingFieldName { get; }
    }
}
