using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Immutable version of <see cref="IFilterAssociation"/>.
    /// </summary>
    public interface IFilterAssociationSnapshot : IEquatable<IFilterAssociationSnapshot>,
        IFilterAssociationDataStructureSnapshot,
        IPackageManagementObjectSnapshot,
        IContraVarianceConvertibleImmutable<IFilterAssociation>,
        IConvertibleImmutable<IFilterAssociationSnapshot, IFilterAssociation>
    {
    }
}
