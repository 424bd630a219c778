using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Helper;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Validators;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Base;

namespace fentaVel.Common.Models.Packagemanagement
{
    /// <summary>
    /// Provides methods to create mutable and immutable tables for the digital anatomy building block.
    /// A mutable object can be converted to its immutable representation at any time. Find the difference between a mutable and an immutable representation below.
    /// - Mutable:      Can be changed with respect to all contained properties.
    /// - Immutable:    Cannot be changed with respect to all contained properties.
    /// </summary>
    public static partial class PackageManagementFactory
    {
        #region Mutable Package Implementations

        /// <summary>
        /// Mutable interpretation of a <see cref="IPackage"/>.
        /// </summary>
        private sealed class PackageImpl : BasePackageManagementObject, IPackage
        {
            private BaseTableCollection<ITable> TableCollection { get; } = new BaseTableCollection<ITable>();

            private BaseFilterCollection<IFilter> FilterCollection { get; } = new BaseFilterCollection<IFilter>();

            #region Constructors

            public PackageImpl(Guid objectId) : base(objectId)
            {
                Identifier = "PCKG-UD-0000";
                Category = EPackageCategory.Userdefined;
            }

            public PackageImpl() : this(Guid.NewGuid())
            {
            }

            internal PackageImpl(IPackageSnapshot snapshot) : base(snapshot)
            {
                Identifier = snapshot.Identifier;
                Name = snapshot.Name;
                Description = snapshot.Description;
                Category = snapshot.Category;

                TableCollection.Add(snapshot.Tables.AsMutableList<ITableSnapshot, ITable>());
                FilterCollection.Add(snapshot.Filters.AsMutableList<IFilterSnapshot, IFilter>());
            }

            #endregion // Constructors

            #region IPackage

            public string Identifier { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public EPackageCategory Category { get; set; }

            public ReadOnlyCollection<ITable> Tables => TableCollection.Values;
            public ReadOnlyCollection<IFilter> Filters => FilterCollection.Values;

            /// <summary>
            /// Gets an object by its specified object id.
            /// </summary>
            /// <param name="objectId">The object id of the object that is to be found.</param>
            /// <returns>The reference to the <see cref="IObject"/>. Null, if the object cannot be found.</returns>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                IObject result;

                //Package
                if (ObjectId.Equals(objectId)) return this;

                //Tables
                foreach (ITable table in Tables)
                {
                    if ((result = table.GetObjectByObjectId(objectId)) != null) return result;
                }

                //Filters
                foreach (IFilter filter in Filters)
                {
                    if ((result = filter.GetObjectByObjectId(objectId)) != null) return result;
                }

                return null;
            }

            /// <summary>
            /// Accepts an <see cref="IPackageManagementObjectVisitor"/>.
            /// </summary>
            /// <param name="visitor">The <see cref="IPackageManagementObjectVisitor"/> that is accepted.</param>
            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Gets a collection of <see cref="ITable"/>s containing the relations to <see cref="IFieldValue" />s necessary to build a valid SQL statement.
            /// </summary>
            public ReadOnlyCollection<ITable> AllTablesAsFlatCollection()
            {
                return PackageHelper.AllTablesAsFlatCollection(this);
            }

            #endregion //IPackage

            #region IMutablePackage

            /// <summary>
            /// Adds a <see cref="ITable"/> to the tables.
            /// </summary>
            /// <param name="table">The <see cref="ITable"/> to add to the tables.</param>
            public void Add(ITable table)
            {
                TableCollection.Add(table);
            }

            /// <summary>
            /// Adds multiple <see cref="ITable"/>s to the tables.
            /// </summary>
            /// <param name="tables">The <see cref="IList{T}"/> of <see cref="ITable"/>s to add to the tables.</param>
            public void Add(IList<ITable> tables)
            {
                TableCollection.Add(tables);
            }

            /// <summary>
            /// Removes a <see cref="ITable"/> from the tables.
            /// </summary>
            /// <param name="table">The <see cref="ITable"/> to remove from the tables.</param>
            public void Remove(ITable table)
            {
                TableCollection.Remove(table);
            }

            /// <summary>
            /// Removes multiple <see cref="ITable"/>s from the tables.
            /// </summary>
            /// <param name="tables">The <see cref="IList{T}"/> of <see cref="ITable"/>s to remove from the tables.</param>
            public void Remove(IList<ITable> tables)
            {
                TableCollection.Remove(tables);
            }

            /// <summary>
            /// Removes all <see cref="ITable"/>s from the <see cref="IPackage"/>.
            /// </summary>
            public void RemoveAllTables()
            {
                TableCollection.Clear();
            }

            /// <summary>
            /// Gets the target <see cref="IDependency"/> from which the <see cref="IDependencyField"/> is part of.
            /// </summary>
            /// <param name="dependencyField">The <see cref="IDependencyField"/>.</param>
            /// <returns>The target <see cref="IDependency"/> if it exists otherwise null.</returns>
            public IDependency GetDependencyFor(IDependencyField dependencyField)
            {
                return AllDependenciesAsFlatCollection().FirstOrDefault(x => x.DependencyFields.Contains(dependencyField));
            }

            /// <summary>
            /// Gets a colleciton of flat dependencies
            /// </summary>
            /// <returns></returns>
            private IEnumerable<IDependency> AllDependenciesAsFlatCollection()
            {
                List<IDependency> allDependencies = new List<IDependency>();

                foreach (ITable table in Tables)
                {
                    foreach (IDependency tableDependency in table.Dependencies)
                        AddChildDependenciesToList(tableDependency, ref allDependencies);
                }

                return
                    new ReadOnlyCollection<IDependency>(allDependencies);
            }


            private static void AddChildDependenciesToList(IDependency parentDependency,
                ref List<IDependency> allDependencies)
            {
                allDependencies.Add(parentDependency);

                foreach (IDependencyAssociation parentDependencyAssociation in parentDependency.DependencyAssociations)
                {
                    foreach (IDependency childDependency in parentDependencyAssociation.Table.Dependencies)
                    {
                        AddChildDependenciesToList(childDependency, ref allDependencies);
                    }
                }
            }

            /// <inheritdoc cref="IMutablePackage.Add(IFilter)"/>
            public void Add(IFilter filter)
            {
                FilterCollection.Add(filter);
            }

            /// <inheritdoc cref="IMutablePackage.Add(IList{IFilter})"/>
            public void Add(IList<IFilter> filters)
            {
                FilterCollection.Add(filters);
            }

            /// <inheritdoc cref="IMutablePackage.Remove(IFilter)"/>
            public void Remove(IFilter filter)
            {
                FilterCollection.Remove(filter);
            }

            /// <inheritdoc cref="IMutablePackage.Remove(IList{IFilter})"/>
            public void Remove(IList<IFilter> filters)
            {
                FilterCollection.Remove(filters);
            }

            /// <inheritdoc cref="IMutablePackage.RemoveAllFilters()"/>
            public void RemoveAllFilters()
            {
                FilterCollection.Clear();
            }

            #endregion // Filter

            #region BasePackageManagementObject

            /// <summary>
            /// Validates the values of this object.
            /// </summary>
            /// <exception cref="InvalidOperationException">Thrown for objects in an invalid state.</exception>
            public override void Validate()
            {
                PackageValidator.Validate(this);
            }

            #endregion // BasePackageManagementObject

            #region IPackage

            /// <summary>
            /// Converts the mutable object to its immutable representation.
            /// </summary>
            /// <returns>Immutable representation of the <see cref="IPackage"/>.</returns>
            public IPackageSnapshot ToImmutable()
            {
                Validate();
                return new PackageSnapshotImpl(this);
            }

            /// <summary>
            /// Converts the mutable object to its immutable representation.
            /// </summary>
            /// <param name="immutable">Immutable representation of the <see cref="IPackage"/>.</param> 
            public void ToImmutable(out IPackageSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Converts the mutable object to its immutable representation.
            /// </summary>
            /// <param name="immutable">Immutable representation of the <see cref="IPackage"/>.</param> 
            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Provides a basic equality checking.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPackage);
            }

            public bool Equals(IPackage obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return "IPackage[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"Identifier={Identifier}," +
                       $"Name={Name}," +
                       $"Description={Description}," +
                       $"{nameof(Category)}={Category}," +
                       $"{nameof(Filters)}={Filters.Count}," +
                       $"{nameof(Tables)}={Tables.Count}" +
                       "]";
            }

            #endregion // IPackage
        }

        /// <summary>
        /// Immutable interpretation of a <see cref="IPackage"/>.
        /// </summary>
        private sealed class PackageSnapshotImpl : BasePackageManagementObjectSnapshot, IPackageSnapshot
        {
            #region Constructors

            internal PackageSnapshotImpl(IPackage obj) : base(obj)
            {
                Identifier = obj.Identifier;
                Name = obj.Name;
                Description = obj.Description;
                Category = obj.Category;

                Tables =
                    new ReadOnlyCollection<ITableSnapshot>(obj.Tables.AsImmutableList<ITable, ITableSnapshot>());

                Filters =
                    new ReadOnlyCollection<IFilterSnapshot>(obj.Filters.AsImmutableList<IFilter, IFilterSnapshot>());
            }

            #endregion // Constructors

            #region IPackageSnapshot

            public string Identifier { get; }
            public string Name { get; }
            public string Description { get; }
            public EPackageCategory Category { get; }

            public ReadOnlyCollection<ITableSnapshot> Tables { get; }
            public ReadOnlyCollection<IFilterSnapshot> Filters { get; }

            /// <summary>
            /// Gets an object by its specified object id.
            /// </summary>
            /// <param name="objectId">The object id of the object that is to be found.</param>
            /// <returns>The reference to the <see cref="IImmutableObject"/>. Null, if the object cannot be found.</returns>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                //Package
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                IImmutableObject result;

                //Tables
                foreach (ITableSnapshot table in Tables)
                {
                    if ((result = table.GetObjectByObjectId(objectId)) != null) return result;
                }

                //Filters
                foreach (IFilterSnapshot filter in Filters)
                {
                    if ((result = filter.GetObjectByObjectId(objectId)) != null) return result;
                }

                return null;
            }

            /// <summary>
            /// Accepts an <see cref="IPackageManagementObjectSnapshotVisitor"/>.
            /// </summary>
            /// <param name="visitor">The <see cref="IPackageManagementObjectSnapshotVisitor"/> that is accepted.</param>
            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Gets a collection of <see cref="ITableSnapshot"/>s containing the relations to <see cref="IFieldValue" />s necessary to build a valid SQL statement.
            /// </summary>
            public ReadOnlyCollection<ITableSnapshot> AllTablesAsFlatCollection()
            {
                return PackageHelper.AllTablesAsFlatCollection(this);
            }

            #endregion // IPackageSnapshot

            #region IMutablePackage

            /// <summary>
            /// Converts the immutable object to its mutable representation.
            /// </summary>
            /// <returns>Mutable representation of the <see cref="IPackageSnapshot"/>.</returns>
            public IPackage ToMutableObject()
            {
                return new PackageImpl(this);
            }

            /// <summary>
            /// Converts the immutable object to its mutable representation.
            /// </summary>
            /// <param name="mutableObject">Mutable representation of the <see cref="IPackageSnapshot"/>.</param>
            public void ToMutableObject(out IPackage mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Converts the immutable object to its mutable representation.
            /// </summary>
            /// <param name="mutableObject">Mutable representation of the <see cref="IPackageSnapshot"/>.</param>
            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Determines whether the content of the package provided equals the content of this package.
            /// </summary>
            /// <param name="obj">The package that is to be compared.</param>
            /// <returns>True if the packages have equal content, otherwise False.</returns>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                if (!(obj is IPackageSnapshot other))
                {
                    return false;
                }

                if (!ArePropertiesContentEqualWith(other))
                {
                    return false;
                }
                
                return AreFiltersContentEqualWith(other) && AreTablesContentEqualWith(other);
            }

            /// <summary>
            /// Determines whether the content of the properties of the provided package equals the content of the properties of this package.
            /// </summary>
            /// <param name="other">The package of which the property content is to be compared.</param>
            /// <returns>True if the packages have properties of equal content, otherwise False.</returns>
            private bool ArePropertiesContentEqualWith(IPackageSnapshot other)
            {
                if (other == null) throw new ArgumentException(nameof(other));

                return ObjectId.Equals(other.ObjectId) &&
                       Name.Equals(other.Name) &&
                       Identifier.Equals(other.Identifier) &&
                       Description.Equals(other.Description) &&
                       Category.Equals(other.Category);
            }

            /// <summary>
            /// Determines whether the content of the filters of the provided package equals the content of the filters of this package.
            /// </summary>
            /// <param name="other">The package of which the filter content is to be compared.</param>
            /// <returns>True if the packages have filters of equal content, otherwise False.</returns>
            private bool AreFiltersContentEqualWith(IPackageSnapshot other)
            {
                if (other == null) throw new ArgumentException(nameof(other));

                if (Filters.Count != other.Filters.Count) return false;

                foreach (IFilterSnapshot filter in Filters)
                {
                    IFilterSnapshot filterFromOther = other.Filters.FirstOrDefault(x => x.ObjectId.Equals(filter.ObjectId));
                    if ((filterFromOther == null) || (!filter.IsContentEqualWith(filterFromOther))) return false;
                }

                return true;
            }

            /// <summary>
            /// Determines whether the content of the tables of the provided package equals the content of the tables of this package.
            /// </summary>
            /// <param name="other">The package of which the table content is to be compared.</param>
            /// <returns>True if the packages have tables of equal content, otherwise False.</returns>
            private bool AreTablesContentEqualWith(IPackageSnapshot other)
            {
                if (other == null) throw new ArgumentException(nameof(other));

                if (Tables.Count != other.Tables.Count) return false;

                foreach (ITableSnapshot table in Tables)
                {
                    ITableSnapshot tableFromOther = other.Tables.FirstOrDefault(x => x.ObjectId.Equals(table.ObjectId));
                    if ((tableFromOther == null) || (!table.IsContentEqualWith(tableFromOther))) return false;
                }

                return true;
            }

            /// <summary>
            /// Provides a basic equality checking.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPackageSnapshot);
            }

            public bool Equals(IPackageSnapshot other)
            {
                return other != null && ObjectId.Equals(other.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return "IPackageSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"Identifier={Identifier}," +
                       $"Name={Name}," +
                       $"Description={Description}," +
                       $"{nameof(Category)}={Category}," +
                       $"{nameof(Filters)}={Filters.Count}," +
                       $"{nameof(Tables)}={Tables.Count}" +
                       "]";
            }

            #endregion // IPackageSnapshot
        }

        #endregion // Mutable Package Implementations
    }
}
