using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter {
    /// <summary>
    /// Interface to define a Script Filter within a <see cref="Packagemanagement.Interfaces.IPackage"/> (<see cref="IPackageDataStructure"/>) based on <see cref="IFilterDataStructure"/>
    /// </summary>
    public interface IScriptFilterDataStructure : IFilterDataStructure {
        string Script { get; set; }
        new bool IsRequired { get; set; }
    }
}
