/*
 * Read-only dependency: a name, the dependency data structure snapshot members, and snapshot lists
 * of dependency fields and associations. Unlike the mutable interface it has no Add overloads. It
 * is the type of Dependency in both forms of the dependent table dependency settings.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestDependencySnapshot : IEquatable<IDownloadRequestDependencySnapshot>, IDependencyDataStructureSnapshot, IImmutableNameProperty,
        IActivatableDownloadRequestObjectSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestDependency>,
        IConvertibleImmutable<IDownloadRequestDependencySnapshot, IDownloadRequestDependency>
    {
        #region // PROPERTIES

        ReadOnlyCollection<IDownloadRequestDependencyFieldSnapshot> DependencyFields { get; }
        ReadOnlyCollection<IDownloadRequestDependencyAssociationSnapshot> DependencyAssociations { get; }

        #endregion
    }
}
