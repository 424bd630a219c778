using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Immutable version of <see cref="IFilter"/>.
    /// </summary>
    public interface IFilterSnapshot : IFilterDataStructureSnapshot,
        IPackageManagementObjectSnapshot,
        IContraVarianceConvertibleImmutable<IFilter>
    {
    }
}
