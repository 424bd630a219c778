/*
 * Immutable counterpart of IPackage. It offers table and filter snapshots as read-only collections
 * and has no Add or Remove methods. It converts back to the mutable IPackage through its
 * convertible interfaces.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces {
    /// <summary>
    /// Interface to define a Package within the Contexts and Scopes of the Owner
    /// </summary>
    public interface IPackageSnapshot : IEquatable<IPackageSnapshot>, IPackageDataStructureSnapshot, 
        Packagemanagement.Interfaces.Base.IPackageManagementObjectSnapshot, 
        IContraVarianceConvertibleImmutable<IPackage>, IConvertibleImmutable<IPackageSnapshot, IPackage> {
        ReadOnlyCollection<ITableSnapshot> Tables { get; }
        ReadOnlyCollection<IFilterSnapshot> Filters { get; }
        /// <summary>
        /// A method rather than a property; it returns table snapshots alongside the Tables
        /// property.
        /// </summary>
        ReadOnlyCollection<ITableSnapshot> AllTablesAsFlatCollection();
    }
}
