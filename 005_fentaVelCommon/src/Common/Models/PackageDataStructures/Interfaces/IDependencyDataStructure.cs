using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    /// <summary>
    /// Interface to define a single Dependency within a <see cref="Packagemanagement.Interfaces.IPackage"/> (<see cref="IPackageDataStructure"/>)
    /// </summary>
    public interface IDependencyDataStructure : IObject, ISearchableObject<IObject>, INameProperty {
        bool UseBetween { get; set; }
        bool AutoDetectVariableField { get; set; }
    }
}
