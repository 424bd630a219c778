using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Immutable version of <see cref="IDependencyFieldAssociation"/>.
    /// </summary>
    public interface IDependencyFieldAssociationSnapshot : IEquatable<IDependencyFieldAssociationSnapshot>,
        IDependencyFieldAssociationDataStructureSnapshot,
        IPackageManagementObjectSnapshot,
        IContraVarianceConvertibleImmutable<IDependencyFieldAssociation>,
        IConvertibleImmutable<IDependencyFieldAssociationSnapshot, IDependencyFieldAssociation>
    {
    }
}
