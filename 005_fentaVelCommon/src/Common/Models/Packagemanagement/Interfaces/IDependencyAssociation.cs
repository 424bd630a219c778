/*
 * A mutable dependency association. It binds one settable ITable to a collection of dependency
 * field associations. That collection is exposed read-only and changed through the single-item and
 * list Add and Remove methods, or cleared all at once. The interface also supports equality,
 * validation, and conversion to IDependencyAssociationSnapshot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces {
    /// <summary>
    /// Interface to define a Dependency Association within a <see cref="IPackage"/> 
    /// </summary>
    public interface IDependencyAssociation : IEquatable<IDependencyAssociation>, 
        Packagemanagement.Interfaces.Base.IPackageManagementObject, 
        IValidatableObject, 
        IContraVarianceConvertibleMutable<IDependencyAssociationSnapshot>, IConvertibleMutable<IDependencyAssociationSnapshot, IDependencyAssociation> {
        /// <summary>
        /// A settable table, unlike the get-only ITableSnapshot on the snapshot side.
        /// </summary>
        ITable Table { get; set; }
        /// <summary>
        /// Read-only; use the Add and Remove methods below to change it.
        /// </summary>
        ReadOnlyCollection<IDependencyFieldAssociation> DependencyFieldAssociations { get; }
        void Add(IDependencyFieldAssociation dependencyFieldAssociation);
        void Add(IList<IDependencyFieldAssociation> dependencyFieldAssociations);
        void Remove(IDependencyFieldAssociation dependencyFieldAssociation);
        void Remove(IList<IDependencyFieldAssociation> dependencyFieldAssociations);
        void RemoveAllDependencyFieldAssociations();
    }
}
