/*
 * A mutable dependency inside a package. It combines the dependency data structure with equality,
 * validation, and conversion to and from IDependencySnapshot. Dependency fields and associations
 * are exposed only as ReadOnlyCollection, so their content changes through the Add and Remove
 * overloads. Each overload takes either a single item or an IList, and a separate method clears
 * each collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces {
    /// <summary>
    /// Interface to define a single Dependency within a <see cref="IPackage"/> 
    /// </summary>
    public interface IDependency : IEquatable<IDependency>, 
        IDependencyDataStructure, 
        Packagemanagement.Interfaces.Base.IPackageManagementObject, 
        IValidatableObject, 
        IContraVarianceConvertibleMutable<IDependencySnapshot>, IConvertibleMutable<IDependencySnapshot, IDependency> {
        /// <summary>
        /// A read-only view; edit it through Add, Remove, or RemoveAllDependencyFields.
        /// </summary>
        ReadOnlyCollection<IDependencyField> DependencyFields { get; }
        ReadOnlyCollection<IDependencyAssociation> DependencyAssociations { get; }

        /// <summary>
        /// Overloaded by parameter type, so the same Add name serves both fields and associations.
        /// </summary>
        void Add(IDependencyField dependencyField);
        void Add(IList<IDependencyField> dependencyFields);
        void Remove(IDependencyField dependencyField);
        void Remove(IList<IDependencyField> dependencyFields);
        void RemoveAllDependencyFields();
        void Add(IDependencyAssociation dependencyAssociation);
        void Add(IList<IDependencyAssociation> dependencyAssociations);
        void Remove(IDependencyAssociation dependencyAssociation);
        void Remove(IList<IDependencyAssociation> dependencyAssociations);
        /// <summary>
        /// Clears only the associations; the dependency fields stay in place.
        /// </summary>
        void RemoveAllDependencyAssiciations();
    }
}
