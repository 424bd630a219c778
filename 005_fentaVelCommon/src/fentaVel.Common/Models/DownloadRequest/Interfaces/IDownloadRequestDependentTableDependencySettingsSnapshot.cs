/*
 * Read-only form of the dependent table dependency settings. It holds the same three
 * snapshot-typed members as the mutable interface, so apart from the base interfaces the missing
 * setters are the only difference between the two.
 */
using System;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestDependentTableDependencySettingsSnapshot : IEquatable<IDownloadRequestDependentTableDependencySettingsSnapshot>, IDownloadRequestObjectSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestDependentTableDependencySettings>,
        IConvertibleImmutable<IDownloadRequestDependentTableDependencySettingsSnapshot, IDownloadRequestDependentTableDependencySettings>
    {
        IDownloadRequestTableSnapshot ParentTable { get; }
        IDownloadRequestDependencySnapshot Dependency { get; }
        IDownloadRequestDependencyAssociationSnapshot DependencyAssociation { get; }
    }
}
