using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Immutable version of <see cref="ITable"/>.
    /// </summary>
    public interface ITableSnapshot : IEquatable<ITableSnapshot>, ITableDataStructureSnapshot, IImmutableNameProperty, IPackageManagementObjectSnapshot,
        IContraVarianceConvertibleImmutable<ITable>, IConvertibleImmutable<ITableSnapshot, ITable>
    {
        #region properties

        /// <summary>
        /// Returns a clone of the Fields. Changes won't affect this object.
        /// </summary>
        ReadOnlyCollection<string> Fields { get; }

        /// <summary>
        /// Returns a clone of the Dependencies. Changes won't affect this object.
        /// </summary>
        ReadOnlyCollection<IDependencySnapshot> Dependencies { get; }

        /// <summary>
        /// Returns a clone of the Filter Associations. Changes won't affect this object.
        /// </summary>
        ReadOnlyCollection<IFilterAssociationSnapshot> FilterAssociations { get; }
        #endregion
    }
}
