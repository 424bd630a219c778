using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter {
    /// <summary>
    /// Interface to define a Schedule Filter within a <see cref="Packagemanagement.Interfaces.IPackage"/> (<see cref="IPackageDataStructure"/>) based on <see cref="IFilterDataStructure"/>
    /// </summary>
    public interface IScheduleFilterDataStructure : IFilterDataStructure, IGetableFitlerClause {
        new bool IsRequired { get; set; }
    }
}
