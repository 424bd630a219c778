using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Association of a <see cref="IDependencyField"/> with a field of the associated table.
    /// </summary>
    public interface IDependencyFieldAssociation : IEquatable<IDependencyFieldAssociation>,
        IDependencyFieldAssociationDataStructure,
        IPackageManagementObject,
        IValidatableObject,
        IContraVarianceConvertibleMutable<IDependencyFieldAssociationSnapshot>,
        IConvertibleMutable<IDependencyFieldAssociationSnapshot, IDependencyFieldAssociation>
    {
    }
}
