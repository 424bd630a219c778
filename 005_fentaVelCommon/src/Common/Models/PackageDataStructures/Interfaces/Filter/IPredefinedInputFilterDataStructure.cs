using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter {
    /// <summary>
    /// Interface to define a <see cref="IPredefinedInputFilterDataStructure"/> within a <see cref="Packagemanagement.Interfaces.IPackage"/> (<see cref="IPackageDataStructure"/>) based on <see cref="IFilterDataStructure"/>
    /// </summary>
    public interface IPredefinedInputFilterDataStructure : IFilterDataStructure, IGetableFitlerClause {
        string InputDataTemplateId { get; set; }
        new EFieldDataType DataType { get; set; }
        new bool IsRequired { get; set; }
    }
}
