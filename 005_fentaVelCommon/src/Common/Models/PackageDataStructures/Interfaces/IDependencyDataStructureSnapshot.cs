using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    /// <summary>
    /// Interface to define a single Dependency within a <see cref="Packagemanagement.Interfaces.IPackageSnapshot"/> (<see cref="IPackageDataStructureSnapshot"/>)
    /// </summary>
    public interface IDependencyDataStructureSnapshot : IImmutableObject, ISearchableObject<IImmutableObject>, IImmutableNameProperty {
        bool UseBetween { get;}
        bool AutoDetectVariableField { get;}
    }
}
