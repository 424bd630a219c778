/*
 * Mutable dependency field that holds two settable names: the dependency field name and the
 * resulting field name.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    public interface IDependencyFieldDataStructure : IObject, ISearchableObject<IObject> {
        string DependencyFieldName { get; set; }
        string ResultingFieldName { get; set; }
    }
}
