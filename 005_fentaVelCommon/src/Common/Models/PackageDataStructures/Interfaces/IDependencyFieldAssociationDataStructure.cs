/*
 * Mutable link that pairs a Guid dependency field reference with a field name string. Both are
 * settable.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    public interface IDependencyFieldAssociationDataStructure : IObject, ISearchableObject<IObject> {
        Guid DependencyFieldReference { get; set; }
        string FieldName { get; set; }
    }
}
