/*
 * Read-only form of a dependency association: a table snapshot and a list of field association
 * snapshots, both get-only. It has no Add methods, so neither the table nor the field associations
 * can be changed through this view.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestDependencyAssociationSnapshot : IEquatable<IDownloadRequestDependencyAssociationSnapshot>, IActivatableDownloadRequestObjectSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestDependencyAssociation>,
        IConvertibleImmutable<IDownloadRequestDependencyAssociationSnapshot, IDownloadRequestDependencyAssociation>
    {
        IDownloadRequestTableSnapshot Table { get; }
        ReadOnlyCollection<IDownloadRequestDependencyFieldAssociationSnapshot> DependencyFieldAssociations { get; }
    }
}
