using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Immutable version of <see cref="IDependencyTransformation"/>.
    /// </summary>
    public interface IDependencyTransformationSnapshot : IDependencyTransformationDataStructureSnapshot,
        IPackageManagementObjectSnapshot,
        IContraVarianceConvertibleImmutable<IDependencyTransformation>
    {
    }
}
