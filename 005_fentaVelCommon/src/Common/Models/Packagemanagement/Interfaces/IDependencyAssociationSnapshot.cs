/*
 * Immutable counterpart of IDependencyAssociation. It replaces the table and field associations
 * with their snapshot types and has no mutating methods. It converts back to the mutable
 * IDependencyAssociation through its convertible interfaces.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces {
    /// <summary>
    /// Interface to define a Dependency Association within a <see cref="IPackageSnapshot"/> 
    /// </summary>
    public interface IDependencyAssociationSnapshot : IEquatable<IDependencyAssociationSnapshot>, 
        Packagemanagement.Interfaces.Base.IPackageManagementObjectSnapshot, 
        IContraVarianceConvertibleImmutable<IDependencyAssociation>, IConvertibleImmutable<IDependencyAssociationSnapshot, IDependencyAssociation> {
        ITableSnapshot Table { get; }
        /// <summary>
        /// Holds snapshot items, not the mutable field associations.
        /// </summary>
        ReadOnlyCollection<IDependencyFieldAssociationSnapshot> DependencyFieldAssociations { get; }
    }
}
