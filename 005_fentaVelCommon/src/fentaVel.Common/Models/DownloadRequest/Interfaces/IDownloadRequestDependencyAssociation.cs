/*
 * Mutable entry of a dependency's DependencyAssociations list, holding a table and a list of field
 * associations. Field associations are exposed read-only and are added either singly or as a list.
 * The generic base interfaces pair this contract with
 * IDownloadRequestDependencyAssociationSnapshot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestDependencyAssociation : IEquatable<IDownloadRequestDependencyAssociation>, IActivatableDownloadRequestObject,
        IContraVarianceConvertibleMutable<IDownloadRequestDependencyAssociationSnapshot>,
        IConvertibleMutable<IDownloadRequestDependencyAssociationSnapshot, IDownloadRequestDependencyAssociation>
    {
        #region // PROPERTIES

        /// <summary>
        /// Settable reference to a mutable table, whereas the snapshot exposes a table snapshot.
        /// </summary>
        IDownloadRequestTable Table { get; set; }
        ReadOnlyCollection<IDownloadRequestDependencyFieldAssociation> DependencyFieldAssociations { get; }

        #endregion

        #region // METHODS

        void Add(IDownloadRequestDependencyFieldAssociation dependencyFieldAssociation);
        void Add(IList<IDownloadRequestDependencyFieldAssociation> dependencyFieldAssociations);

        #endregion
    }
}
