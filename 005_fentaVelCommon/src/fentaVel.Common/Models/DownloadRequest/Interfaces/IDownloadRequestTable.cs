/*
 * Mutable table of a download request package. It combines the table data structure and name
 * contracts with the activatable base. Fields, dependencies and filter associations are held as
 * read-only collections. Fields can be added singly or as a list and removed by index, while
 * dependencies and filter associations can only be added, and only as lists.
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
    public interface IDownloadRequestTable : IEquatable<IDownloadRequestTable>, ITableDataStructure, INameProperty,
        IActivatableDownloadRequestObject,
        IContraVarianceConvertibleMutable<IDownloadRequestTableSnapshot>,
        IConvertibleMutable<IDownloadRequestTableSnapshot, IDownloadRequestTable>
    {
        #region // PROPERTIES
        
        ReadOnlyCollection<IDownloadRequestField> Fields { get; }
        ReadOnlyCollection<IDownloadRequestDependency> Dependencies { get; }
        ReadOnlyCollection<IDownloadRequestFilterAssociation> FilterAssociations { get; }

        #endregion

        #region // METHODS

        void Add(IDownloadRequestField field);
        void Add(IList<IDownloadRequestField> fields);
        /// <summary>
        /// Removes by position in Fields, not by identity, so the index must match the current
        /// field order.
        /// </summary>
        void RemoveFieldAt(int i);

        /// <summary>
        /// List-only overloads: wrap a single dependency or filter association in a list to add it.
        /// </summary>
        void Add(IList<IDownloadRequestDependency> dependencies);
        void Add(IList<IDownloadRequestFilterAssociation> filterAssociations);

        #endregion
    }
}
