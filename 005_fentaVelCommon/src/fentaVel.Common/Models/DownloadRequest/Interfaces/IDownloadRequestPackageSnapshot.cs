/*
 * Read-only package of a download request. It holds filter and table snapshots, a flat table
 * collection and a collection of tables with dependencies, and it offers a lookup of one filter
 * snapshot by object id. AllTablesWithDepdencies and GetFilter have no counterpart in the mutable
 * package interface. There are no Add methods, so the package cannot be changed through this view.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestPackageSnapshot : IEquatable<IDownloadRequestPackageSnapshot>, IPackageDataStructureSnapshot, IImmutableNameProperty,
        IActivatableDownloadRequestObjectSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestPackage>,
        IConvertibleImmutable<IDownloadRequestPackageSnapshot, IDownloadRequestPackage>
    {
        #region // PROPERTIES

        ReadOnlyCollection<IDownloadRequestFilterSnapshot> Filters { get; }
        
        #endregion

        #region // METHODS

        IDownloadRequestFilterSnapshot GetFilter(Guid objectId);

        #endregion

        #region // PROPERTIES

        ReadOnlyCollection<IDownloadRequestTableSnapshot> Tables { get; }
        /// <summary>
        /// Typed the same as Tables; only the dependency list below is new relative to the mutable
        /// package.
        /// </summary>
        ReadOnlyCollection<IDownloadRequestTableSnapshot> AllTablesAsFlatCollection { get; }
        ReadOnlyCollection<IDownloadRequestTableSnapshot> AllTablesWithDepdencies { get; }

        #endregion
    }
}
