using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter {
    /// <summary>
    /// Interface to define a <see cref="IPredefinedInputFilterDataStructureSnapshot"/> within a <see cref="Packagemanagement.Interfaces.IPackageSnapshot"/> (<see cref="IPackageDataStructureSnapshot"/>) based on <see cref="IFilterDataStructureSnapshot"/>
    /// </summary>
    public interface IPredefinedInputFilterDataStructureSnapshot : IFilterDataStructureSnapshot, IGetableFitlerClause {
        string InputDataTemplateId { get; }
    }
}
