/*
 * Immutable counterpart of IDependencyField. It adds a get-only transformation snapshot to the
 * dependency field names. It converts back to IDependencyField through its immutable convertible
 * interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces {
    /// <summary>
    /// Interface to define a single Dependency Field within a <see cref="IPackageSnapshot"/> 
    /// </summary>
    public interface IDependencyFieldSnapshot : IEquatable<IDependencyFieldSnapshot>, 
        IDependencyFieldDataStructureSnapshot,
        Packagemanagement.Interfaces.Base.IPackageManagementObjectSnapshot, 
        IContraVarianceConvertibleImmutable<IDependencyField>, IConvertibleImmutable<IDependencyFieldSnapshot, IDependencyField> {
        /// <summary>
        /// Get-only, whereas the mutable IDependencyField exposes a settable Transformation.
        /// </summary>
        IDependencyTransformationSnapshot Transformation { get; }
    }
}
