using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces {
    /// <summary>
    /// Interface to define a Package within the Contexts and Scopes of the Owner
    /// </summary>
    public interface IPackage : IEquatable<IPackage>, IPackageDataStructure, Packagemanagement.Interfaces.Base.IPackageManagementObject, IValidatableObject, IContraVarianceConvertibleMutable<IPackageSnapshot>, IConvertibleMutable<IPackageSnapshot, IPackage> {
        ReadOnlyCollection<IFilter> Filters { get; }
        ReadOnlyCollection<ITable> Tables { get; }
        ReadOnlyCollection<ITable> AllTablesAsFlatCollection();
        
        IDependency GetDependencyFor(IDependencyField dependencyField);
        /// <summary>
        /// Adds a new Table to the Package and sets its owner
        /// </summary>
        /// <param name="table">Object of the new Table</param>
        /// <exception cref="ArgumentNullException">Is thrown when the <see cref="table"/> is <see langword="null"/></exception>
        void Add(ITable table);
        /// <summary>
        /// Adds a list of new <see cref="ITable"/> to the Package and sets their owners
        /// </summary>
        /// <param name="tables">Objects of type <see cref="ITable"/></param>
        /// <exception cref="ArgumentNullException">Is thrown when the <see cref="tables"/> is <see langword="null"/></exception>
        /// <exception cref="NullReferenceException">Is thrown when the <see cref="tables"/> list contains <see langword="null"/></exception>
        void Add(IList<ITable> tables); 
        /// <summary>
        /// Removes a <see cref="ITable"/> from the owning <see cref="IPackage"/>
        /// </summary>
        /// <param name="table">Object of the <see cref="ITable"/> to remove</param>
        /// <exception cref="ArgumentNullException">Is thrown when the <see cref="table"/> is <see langword="null"/></exception>
        void Remove(ITable table);
        /// <summary>
        /// Removes a <see cref="ITable"/> from the owning <see cref="IPackage"/>
        /// </summary>
        /// <param name="tables">Objects of the <see cref="Tables"/> to remove</param>
        /// <exception cref="ArgumentNullException">Is thrown when the <see cref="tables"/> is <see langword="null"/></exception>
        /// <exception cref="NullReferenceException">Is thrown when the <see cref="tables"/> contain a <see langword="null"/> value in the list</exception>
        void Remove(IList<ITable> tables);
        /// <summary>
        /// Removes all <see cref="Tables"/>
        /// </summary>
        void RemoveAllTables();
        /// <summary>
        /// Adds a new Filter to the Package and sets its owner
        /// </summary>
        /// <param name="filter">Object of the new Filter</param>
        /// <exception cref="ArgumentNullException">Is thrown when the <see cref="filter"/> is <see langword="null"/></exception>
        void Add(IFilter filter);
        /// <summary>
        /// Adds a list of new <see cref="IFilter"/> to the Package and sets their owners
        /// </summary>
        /// <param name="filters">Objects of type <see cref="IFilter"/></param>
        /// <exception cref="ArgumentNullException">Is thrown when the <see cref="filters"/> is <see langword="null"/></exception>
        /// <exception cref="NullReferenceException">Is thrown when the <see cref="filters"/> contains a <see langword="null"/> value in the list</exception>
        void Add(IList<IFilter> filters);
        /// <summary>
        /// Removes a <see cref="IFilter"/> from the owning <see cref="IPackage"/>
        /// </summary>
        /// <param name="filter">Object of the <see cref="IFilter"/> to remove</param>
        /// <exception cref="ArgumentNullException">Is thrown when the <see cref="filter"/> is <see langword="null"/></exception>
        void Remove(IFilter filter);
        /// <summary>
        /// Removes a <see cref="IFilter"/> from the owning <see cref="IPackage"/>
        /// </summary>
        /// <param name="filters">Objects of the <see cref="IFilter"/> to remove</param>
        /// <exception cref="ArgumentNullException">Is thrown when the <see cref="filters"/> is <see langword="null"/></exception>
        /// <exception cref="NullReferenceException">Is thrown when the <see cref="filters"/> contain a <see langword="null"/> value in the list</exception>
        void Remove(IList<IFilter> filters);
        /// <summary>
        /// Removes all <see cref="Filters"/>
        /// </summary>
        void RemoveAllFilters();
    }

    public interface IPackageManagementObjectSnapshotVisitor {
        void Visit(IPackageSnapshot package);
        void Visit(ITableSnapshot table);
        void Visit(IFilterSnapshot filter);
        void Visit(Filter.IDateTimeRangeFixFilterSnapshot filter);
        void Visit(Filter.INumericRangeFixFilterSnapshot filter);
        void Visit(Filter.IStringRangeFixFilterSnapshot filter);
        void Visit(IFilterAssociationSnapshot filterAssociation);
        void Visit(IDependencySnapshot dependency);
        void Visit(IDependencyAssociationSnapshot dependencyAssociation);
        void Visit(IDependencyFieldSnapshot dependencyField);
        void Visit(IDependencyFieldAssociationSnapshot dependencyFieldAssociation);
        void Visit(IDependencyTransformationSnapshot transformation);
        void Visit(IPredefinedInputFilterTemplateSnapshot predefinedInputFilterTemplate);
        void Visit(IPredefinedInputFilterTemplateDownloadInformationSnapshot predefinedInputFilterTemplate);
        void Visit(IPredefinedInputFilterTemplateDownloadInformationTableSnapshot predefinedInputFilterTemplate);
        void Visit(Filter.IExpressionFilterSnapshot dependencyFieldAssociation);
    }

    public interface IPackageManagementObjectVisitor {
        void Visit(IPackage package);
        void Visit(ITable table);
        void Visit(IFilter filter);
        void Visit(Filter.IDateTimeRangeFixFilter filter);
        void Visit(Filter.INumericRangeFixFilter filter);
        void Visit(Filter.IStringRangeFixFilter filter);
        void Visit(IFilterAssociation filterAssociation);
        void Visit(IDependency dependency);
        void Visit(IDependencyAssociation dependencyAssociation);
        void Visit(IDependencyField dependencyField);
        void Visit(IDependencyFieldAssociation dependencyFieldAssociation);
        void Visit(IDependencyTransformation transformation);
        void Visit(IPredefinedInputFilterTemplate template);
        void Visit(IPredefinedInputFilterTemplateDownloadInformation template);
        void Visit(IPredefinedInputFilterTemplateDownloadInformationTable template);
        void Visit(Filter.IExpressionFilter dependencyFieldAssociation);
    }
}
