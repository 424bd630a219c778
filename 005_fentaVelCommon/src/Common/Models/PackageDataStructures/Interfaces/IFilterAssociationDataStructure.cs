/*
 * Mutable association that holds a Guid FilterReference and a string FieldMapping, both settable.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    public interface IFilterAssociationDataStructure : IObject, ISearchableObject<IObject> {
        Guid FilterReference { get; set; }
        string FieldMapping { get; set; }
    }
}
