using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    /// <summary>
    /// Interface to define a single Filter within a <see cref="Packagemanagement.Interfaces.IPackage"/> (<see cref="IPackageDataStructure"/>)
    /// </summary>
    public interface IFilterDataStructure : IObject, ISearchableObject<IObject>, INameProperty {
        EFieldDataType DataType { get; }
        EFilterScope Scope { get; }
        bool IsRequired { get; }
        EFilterType FilterType { get; }
    }
}
