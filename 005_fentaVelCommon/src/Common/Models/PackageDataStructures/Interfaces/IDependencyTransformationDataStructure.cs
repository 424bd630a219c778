/*
 * Base for mutable dependency transformations. Its TransformationType is get-only even on this
 * mutable side.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    public interface IDependencyTransformationDataStructure : IObject, ISearchableObject<IObject> {
        EDependencyTransformationType TransformationType { get; }
    }
}
