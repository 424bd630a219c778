using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    /// <summary>
    /// Interface to define a Database Table within a <see cref="Packagemanagement.Interfaces.IPackageSnapshot"/> (<see cref="IPackageDataStructureSnapshot"/>)
    /// </summary>
    public interface ITableDataStructureSnapshot : IImmutableObject, ISearchableObject<IImmutableObject>, IImmutableNameProperty {
        string Alias { get; }
        bool SelectMaxFields { get;}
    }
}
