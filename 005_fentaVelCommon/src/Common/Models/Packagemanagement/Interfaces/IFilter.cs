using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Base interface of every filter within a <see cref="IPackage"/>.
    /// </summary>
    public interface IFilter : IFilterDataStructure,
        IPackageManagementObject,
        IValidatableObject,
        IContraVarianceConvertibleMutable<IFilterSnapshot>
    {
    }
}
