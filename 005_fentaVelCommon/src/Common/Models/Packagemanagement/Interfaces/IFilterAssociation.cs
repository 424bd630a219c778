using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Association of a filter of the <see cref="IPackage"/> with a field of a <see cref="ITable"/>.
    /// </summary>
    public interface IFilterAssociation : IEquatable<IFilterAssociation>,
        IFilterAssociationDataStructure,
        IPackageManagementObject,
        IValidatableObject,
        IContraVarianceConvertibleMutable<IFilterAssociationSnapshot>,
        IConvertibleMutable<IFilterAssociationSnapshot, IFilterAssociation>
    {
    }
}
