using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces {
    /// <summary>
    /// Interface to define a single Dependency Field within a <see cref="IPackage"/> 
    /// </summary>
    public interface IDependencyField : IEquatable<IDependencyField>,
        IDependencyFieldDataStructure,
        Packagemanagement.Interfaces.Base.IPackageManagementObject,
        IValidatableObject,
        IContraVarianceConvertibleMutable<IDependencyFieldSnapshot>, IConvertibleMutable<IDependencyFieldSnapshot, IDependencyField> {
        IDependencyTransformation Transformation { get; set; }
    }
}
