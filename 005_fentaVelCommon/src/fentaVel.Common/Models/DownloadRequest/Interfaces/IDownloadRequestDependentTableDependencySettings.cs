/*
 * Mutable settings that link a parent table snapshot, a dependency snapshot and a dependency
 * association snapshot. The interface is mutable, yet all three settable members hold snapshots,
 * so an assignment replaces a reference rather than editing the referenced object through this
 * type.
 */
using System;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestDependentTableDependencySettings : IEquatable<IDownloadRequestDependentTableDependencySettings>, IDownloadRequestObject,
        IContraVarianceConvertibleMutable<IDownloadRequestDependentTableDependencySettingsSnapshot>,
        IConvertibleMutable<IDownloadRequestDependentTableDependencySettingsSnapshot, IDownloadRequestDependentTableDependencySettings>
    {
        IDownloadRequestTableSnapshot ParentTable { get; set; }
        IDownloadRequestDependencySnapshot Dependency { get; set; }
        IDownloadRequestDependencyAssociationSnapshot DependencyAssociation { get; set; }
    }
}
