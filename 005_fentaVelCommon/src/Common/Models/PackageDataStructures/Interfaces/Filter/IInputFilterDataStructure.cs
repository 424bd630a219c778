using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter {
    /// <summary>
    /// Interface to defnine an Input Filter within a <see cref="Packagemanagement.Interfaces.IPackage"/> (<see cref="IPackageDataStructure"/>) based on <see cref="IFilterDataStructure"/>
    /// </summary>
    public interface IInputFilterDataStructure : IFilterDataStructure, ISetableFilterClause {
        new EFieldDataType DataType { get; set; }
        new EFilterScope Scope { get; set; }
        new bool IsRequired { get; set; }
    }
}
