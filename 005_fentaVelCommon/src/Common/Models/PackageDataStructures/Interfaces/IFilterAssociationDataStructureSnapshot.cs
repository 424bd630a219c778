/*
 * Immutable counterpart of the filter association. FilterReference and FieldMapping are get-only.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    public interface IFilterAssociationDataStructureSnapshot : IImmutableObject, ISearchableObject<IImmutableObject> {
        Guid FilterReference { get; }
        string FieldMapping { get; }
    }
}
