/*
 * Mutable package of a download request, holding filters and tables. It combines the package data
 * structure and name contracts with the activatable base. Both lists are read-only views filled
 * through the Add overloads, and this interface declares no member to remove filters or tables.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestPackage : IEquatable<IDownloadRequestPackage>, IPackageDataStructure, INameProperty,
        IActivatableDownloadRequestObject,
        IContraVarianceConvertibleMutable<IDownloadRequestPackageSnapshot>,
        IConvertibleMutable<IDownloadRequestPackageSnapshot, IDownloadRequestPackage>
    {
        #region // PROPERTIES

        ReadOnlyCollection<IDownloadRequestFilter> Filters { get; }
        ReadOnlyCollection<IDownloadRequestTable> Tables { get; }
        /// <summary>
        /// Has no setter and no Add overload of its own, unlike Filters and Tables.
        /// </summary>
        ReadOnlyCollection<IDownloadRequestTable> AllTablesAsFlatCollection { get; }

        #endregion

        #region // METHODS

        /// <summary>
        /// Filters and tables each take a single item or a list. A bare null argument matches
        /// several overloads and does not compile.
        /// </summary>
        void Add(IDownloadRequestFilter filter);
        void Add(IList<IDownloadRequestFilter> filters);
        void Add(IDownloadRequestTable table);
        void Add(IList<IDownloadRequestTable> tables);

        #endregion
    }
}
