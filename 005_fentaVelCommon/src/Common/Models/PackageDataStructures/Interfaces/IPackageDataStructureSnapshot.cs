using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    /// <summary>
    /// empty Package Interface will be used to simplify <see cref="Packagemanagement.Interfaces.IPackage"/>
    /// </summary>
    public interface IPackageDataStructureSnapshot : IImmutableObject, ISearchableObject<IImmutableObject>, IImmutableNameProperty {
        string Identifier { get;  }
        string Description { get; }
        EPackageCategory Category { get; }
    }
}
