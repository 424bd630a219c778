using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Base interface of the transformation of a <see cref="IDependencyField"/>.
    /// </summary>
    public interface IDependencyTransformation : IDependencyTransformationDataStructure,
        IPackageManagementObject,
        IValidatableObject,
        IContraVarianceConvertibleMutable<IDependencyTransformationSnapshot>
    {
    }
}
