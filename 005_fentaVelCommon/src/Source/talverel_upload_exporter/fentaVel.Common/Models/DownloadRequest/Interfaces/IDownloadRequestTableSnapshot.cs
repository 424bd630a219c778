/*
 * An immutable snapshot of a download-request table. It combines the table data structure snapshot
 * with the activatable request-object snapshot, equality, and conversion back to the mutable
 * table.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestTableSnapshot : IEquatable<IDownloadRequestTableSnapshot>, ITableDataStructureSnapshot, IActivatableDownloadRequestObjectSnapshot, IContraVarianceConvertibleImmutable<IDownloadRequestTable>, IConvertibleImmutable<IDownloadRequestTableSnapshot, IDownloadRequestTable>
    {
        #region Properties

        /// <summary>
        /// ReadOnlyCollection offers no add, remove or replace operations, so fields cannot be
        /// changed through this property. The field items are snapshots as well.
        /// </summary>
        ReadOnlyCollection<IDownloadRequestFieldSnapshot> Fields { get; }

        ReadOnlyCollection<IDownloadRequestDependencySnapshot> Dependencies { get; }

        /// <summary>
        /// Dependencies and filter associations follow the same read-only pattern, with snapshot
        /// item types.
        /// </summary>
        ReadOnlyCollection<IDownloadRequestFilterAssociationSnapshot> FilterAssociations { get; }

        #endregion
    }
}
