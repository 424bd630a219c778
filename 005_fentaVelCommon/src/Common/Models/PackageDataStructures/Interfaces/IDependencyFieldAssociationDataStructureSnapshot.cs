/*
 * Immutable counterpart of the dependency field association. DependencyFieldReference and
 * FieldName are get-only here.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    public interface IDependencyFieldAssociationDataStructureSnapshot : IImmutableObject, ISearchableObject<IImmutableObject> {
        Guid DependencyFieldReference { get; }
        string FieldName { get; }
    }
}
