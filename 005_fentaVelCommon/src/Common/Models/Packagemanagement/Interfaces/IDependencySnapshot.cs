/*
 * Immutable counterpart of IDependency. It exposes its fields and associations as read-only
 * collections of snapshots and has none of the Add or Remove methods. It converts back to the
 * mutable IDependency through its convertible interfaces.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces {
    /// <summary>
    /// Interface to define a single Dependency within a <see cref="IPackageSnapshot"/> 
    /// </summary>
    public interface IDependencySnapshot : IEquatable<IDependencySnapshot>, 
        IDependencyDataStructureSnapshot,
        Packagemanagement.Interfaces.Base.IPackageManagementObjectSnapshot, 
        IContraVarianceConvertibleImmutable<IDependency>, IConvertibleImmutable<IDependencySnapshot, IDependency> {
        ReadOnlyCollection<IDependencyFieldSnapshot> DependencyFields { get; }
        /// <summary>
        /// Holds IDependencyAssociationSnapshot items, which carry table snapshots rather than
        /// mutable tables.
        /// </summary>
        ReadOnlyCollection<IDependencyAssociationSnapshot> DependencyAssociations { get; }
    }
}
