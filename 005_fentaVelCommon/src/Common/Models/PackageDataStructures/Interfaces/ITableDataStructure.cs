using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    /// <summary>
    /// Interface to define a Database Table within a <see cref="Packagemanagement.Interfaces.IPackage"/> (<see cref="IPackageDataStructure"/>)
    /// </summary>
    public interface ITableDataStructure : IObject, ISearchableObject<IObject>, INameProperty {
        string Alias { get; set; }
        bool SelectMaxFields { get; set; }
    }
}
