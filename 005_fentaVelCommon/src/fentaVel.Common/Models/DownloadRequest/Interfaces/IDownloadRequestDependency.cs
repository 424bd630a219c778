/*
 * Mutable dependency of a download request table. It combines the dependency data structure and
 * name contracts with the activatable download request object base. Its dependency fields and
 * dependency associations are held as read-only collections and filled through list-based Add
 * overloads.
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
    public interface IDownloadRequestDependency : IEquatable<IDownloadRequestDependency>, IDependencyDataStructure, INameProperty,
        IActivatableDownloadRequestObject,
        IContraVarianceConvertibleMutable<IDownloadRequestDependencySnapshot>,
        IConvertibleMutable<IDownloadRequestDependencySnapshot, IDownloadRequestDependency>
    {
        #region // PROPERTIES

        ReadOnlyCollection<IDownloadRequestDependencyField> DependencyFields { get; }
        ReadOnlyCollection<IDownloadRequestDependencyAssociation> DependencyAssociations { get; }

        #endregion

        #region // METHODS

        /// <summary>
        /// Only list overloads exist, so a single field or association must be wrapped in a list to
        /// be added. A bare null argument is ambiguous between the two overloads and does not
        /// compile.
        /// </summary>
        void Add(IList<IDownloadRequestDependencyField> dependencyFields);
        void Add(IList<IDownloadRequestDependencyAssociation> dependencyAssociations);

        #endregion
    }
}
