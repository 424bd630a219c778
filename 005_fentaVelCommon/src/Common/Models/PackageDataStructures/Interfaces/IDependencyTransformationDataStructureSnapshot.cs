/*
 * Immutable base for transformation snapshots. It exposes the same get-only TransformationType as
 * the mutable base.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    public interface IDependencyTransformationDataStructureSnapshot : IImmutableObject, ISearchableObject<IImmutableObject> {
        EDependencyTransformationType TransformationType { get; }
    }
}
