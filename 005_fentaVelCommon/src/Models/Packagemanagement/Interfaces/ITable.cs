using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Interface to implement a table.
    /// </summary>
    public interface ITable : IEquatable<ITable>, ITableDataStructure, INameProperty, IPackageManagementObject,
        IContraVarianceConvertibleMutable<ITableSnapshot>, IConvertibleMutable<ITableSnapshot, ITable>
    {
        #region properties

        /// <summary>
        /// Returns an immutable list of Fields. 
        /// </summary>
        ReadOnlyCollection<string> Fields { get; }

        /// <summary>
        /// Returns an immutable list of Dependencies. 
        /// </summary>
        ReadOnlyCollection<IDependency> Dependencies { get; }

        /// <summary>
        /// Returns an immutable list of FilterAssociations.
        /// </summary>
        ReadOnlyCollection<IFilterAssociation> FilterAssociations { get; }
        #endregion

        #region methods

        /// <summary>
        /// Adds a Field to the table. Throws if a field column is null or whitespace.
        /// </summary>
        void Add(string field);

        /// <summary>
        /// Adds a Field to the table. Throws if a field column is null or whitespace.
        /// </summary>
        void AddStable(string field);
        
        /// <summary>
        /// Adds a Field to the table. Throws if a field column is null or whitespace.
        /// </summary>
        void Add(IList<string> fields);
        
        /// <summary>
        /// Removes a Field to the table. Throws if a field column is null or whitespace.
        /// </summary>
        void Remove(string field);
        
        /// <summary>
        /// Removes a Field to the table. Throws if a field column is null or whitespace.
        /// </summary>
        void Remove(IList<string> fields);

        /// <summary>
        /// Removes all Fields.
        /// </summary>
        void RemoveAllFields();

        /// <summary>
        /// Adds a Dependency.
        /// </summary>
        void Add(IDependency dependency);

        /// <summary>
        /// Adds a list of Dependencies.
        /// </summary>
        void Add(IList<IDependency> dependencies);

        /// <summary>
        /// Removes a Dependency.
        /// </summary>
        void Remove(IDependency dependency);

        /// <summary>
        /// Removes a list of Dependencies.
        /// </summary>
        void Remove(IList<IDependency> dependencies);

        /// <summary>
        /// Removes all Dependencies.
        /// </summary>
        void RemoveAllDependencies();

        /// <summary>
        /// Adds a FilterAssociation.
        /// </summary>
        void Add(IFilterAssociation filterAssociation);

        /// <summary>
        /// Adds a list of FilterAssociations.
        /// </summary>
        void Add(IList<IFilterAssociation> filterAssociations);

        /// <summary>
        /// Removes a FilterAssociation.
        /// </summary>
        void Remove(IFilterAssociation filterAssociation);

        /// <summary>
        /// Removes a list of FilterAssociations.
        /// </summary>
        void Remove(IList<IFilterAssociation> filterAssociations);

        /// <summary>
        /// Removes all FilterAssocaitions.
        /// </summary>
        void RemoveAllFilterAssociations();

        #endregion
    }
}
