using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    /// <summary>
    /// empty Package Interface will be used to simplify <see cref="Packagemanagement.Interfaces.IPackage"/>
    /// </summary>
    public interface IPackageDataStructure : IObject, ISearchableObject<IObject>, INameProperty {
        string Identifier { get; set; }
        string Description { get; set; }
        EPackageCategory Category { get; set; }
    }
}
