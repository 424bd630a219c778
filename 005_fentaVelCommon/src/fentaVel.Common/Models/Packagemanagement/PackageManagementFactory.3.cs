/*
 * Implements the mutable table model and its immutable snapshot, and converts between them. A
 * TableImpl keeps field names, dependencies and filter associations in collections that it edits
 * through Add and Remove overloads. ToImmutable tidies one special field, validates the table and
 * copies its state into a TableSnapshotImpl, whose ToMutableObject builds a TableImpl back. Both
 * types can search their subtree for an object id and accept visitors. Both define equality by
 * ObjectId alone, and only the snapshot offers a deep content comparison for detecting
 * differences.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Models.Packagemanagement.Validators;
using System.Linq;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement
{
    public static partial class PackageManagementFactory
    {
        //
        // Implementation of interfaces
        //

        private sealed partial class TableImpl : BasePackageManagementObject, ITable
        {
            /// <summary>
            /// Exposes the values of FilterAssociationCollection read-only; edits go through the
            /// Add and Remove overloads below.
            /// </summary>
            public ReadOnlyCollection<IFilterAssociation> FilterAssociations => FilterAssociationCollection.Values;

            /// <summary>
            /// Depth-first search for objectId. The table itself is checked first, then each
            /// dependency's subtree in order, then each filter association's. The first hit is
            /// returned, and null means nothing under this table carries that id.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (IObject obj in Dependencies)
                {
                    IObject foundObj = obj.GetObjectByObjectId(objectId);
                    if (foundObj != null)
                        return foundObj;
                }

                // Filter associations are searched only after every dependency returned null, so a
                // matching id inside a dependency wins over one here.
                foreach (IObject obj in FilterAssociations)
                {
                    IObject foundObj = obj.GetObjectByObjectId(objectId);
                    if (foundObj != null)
                        return foundObj;
                }

                return null;
            }

            /// <summary>
            /// Double dispatch: passing this as ITable makes the visitor's table overload run, for
            /// example ReassignObjectIdsVisitor.Visit(ITable).
            /// </summary>
            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Field names live in FieldCollection, and these overloads only forward to it, so any
            /// handling of duplicates or absent names is that collection's.
            /// </summary>
            public void Add(string field)
            {
                FieldCollection.Add(field);
            }

            public void AddStable(string field)
            {
                FieldCollection.AddStable(field);
            }
            

            public void Add(IList<string> fields)
            {
                FieldCollection.Add(fields);
            }

            public void Remove(string field)
            {
                FieldCollection.Remove(field);
            }

            public void Remove(IList<string> fields)
            {
                FieldCollection.Remove(fields);
            }

            public void RemoveAllFields()
            {
                FieldCollection.Clear();
            }

            /// <summary>
            /// Dependencies and filter associations follow the same forwarding pattern, each with
            /// its own collection.
            /// </summary>
            public void Add(IDependency dependency)
            {
                DependencyCollection.Add(dependency);
            }

            public void Add(IList<IDependency> dependencies)
            {
                DependencyCollection.Add(dependencies);
            }

            public void Remove(IDependency dependency)
            {
                DependencyCollection.Remove(dependency);
            }

            public void Remove(IList<IDependency> dependencies)
            {
                DependencyCollection.Remove(dependencies);
            }

            public void RemoveAllDependencies()
            {
                DependencyCollection.Clear();
            }

            public void Add(IFilterAssociation filterAssociation)
            {
                FilterAssociationCollection.Add(filterAssociation);
            }

            public void Add(IList<IFilterAssociation> filterAssociations)
            {
                FilterAssociationCollection.Add(filterAssociations);
            }

            public void Remove(IFilterAssociation filterAssociation)
            {
                FilterAssociationCollection.Remove(filterAssociation);
            }

            public void Remove(IList<IFilterAssociation> filterAssociations)
            {
                FilterAssociationCollection.Remove(filterAssociations);
            }

            public void RemoveAllFilterAssociations()
            {
                FilterAssociationCollection.Clear();
            }

            // -----------------------------------------------------
            // Interface: IValidatable
            //
            public override void Validate()
            {
                // The table rules live in TableValidator; ToImmutable calls this again before it
                // builds a snapshot.
                TableValidator.Validate(this);
            }



            // -----------------------------------------------------
            // Interface: IConvertibleMutable<ITableSnapshot, ITable>
            //
            public ITableSnapshot ToImmutable()
            {
                //remove the dummy field
                if (FieldCollection.Values.Count > 1 && FieldCollection.Values.Contains("SELECT_MAX_FIELDS_DUMMY"))
                {
                    // The field named SELECT_MAX_FIELDS_DUMMY is dropped only when the collection
                    // holds more than one value. For example, [ID, SELECT_MAX_FIELDS_DUMMY]
                    // becomes [ID], but a table whose only field is that one keeps it. The removal
                    // changes this mutable table itself, not just the snapshot.
                    FieldCollection.Remove("SELECT_MAX_FIELDS_DUMMY");
                }

                // Validation runs after the cleanup so the rules see the field list the snapshot
                // will hold. An invalid table throws here and no snapshot is built, but the
                // removal above has already taken effect.
                Validate();

                // The snapshot reads Name, Alias and SelectMaxFields now, so later edits to the
                // table do not change those values in the snapshot.
                return new TableSnapshotImpl(this);
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                // The out overloads satisfy the base and the generic conversion interfaces; both
                // route through the same ToImmutable, including its cleanup and validation.
                immutable = ToImmutable();
            }

            public void ToImmutable(out ITableSnapshot immutable)
            {
                immutable = ToImmutable();
            }



            // =====================================================================
            // Override object methods to do value-based equality and Console printing
            //

            public override bool Equals(object obj)
            {
                // as yields null for anything that is not an ITable, so a snapshot or an unrelated
                // type compares unequal instead of throwing.
                return (obj != null) && Equals(obj as ITable);
            }

            public bool Equals(ITable obj)
            {
                // Identity is ObjectId alone: two tables with different names or fields but the
                // same id are equal, which keeps this consistent with GetHashCode.
                return (obj != null) && (ObjectId.Equals(obj.ObjectId));
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                // Collections are printed only as counts, so the text stays short whatever their
                // size.
                return "ITable[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"Name={Name}," +
                       $"Alias={Alias}," +
                       $"{nameof(SelectMaxFields)}={SelectMaxFields}," +
                       $"{nameof(Fields)}={Fields.Count}," +
                       $"{nameof(Dependencies)}={Dependencies.Count}," +
                       $"{nameof(FilterAssociations)}={FilterAssociations.Count}" +
                       $"]";
            }
        }

        /// <summary>
        /// Read-only copy of a table. Its properties have getters only and are set once in the
        /// constructor, and nested dependencies and filter associations are held as their snapshot
        /// types.
        /// </summary>
        private sealed class TableSnapshotImpl : BasePackageManagementObjectSnapshot, ITableSnapshot
        {
            internal TableSnapshotImpl(ITable obj) : base(obj)
            {
                Name = obj.Name;
                Alias = obj.Alias;

                SelectMaxFields = obj.SelectMaxFields;

                // Fields is wrapped from the source table's list, while dependencies and filter
                // associations are first turned into snapshot lists by AsImmutableList.
                Fields = new ReadOnlyCollection<string>(obj.Fields);
                Dependencies = new ReadOnlyCollection<IDependencySnapshot>(obj.Dependencies.AsImmutableList());
                FilterAssociations = new ReadOnlyCollection<IFilterAssociationSnapshot>(obj.FilterAssociations.AsImmutableList());
            }

            public string Name { get; }
            public string Alias { get; }

            public bool SelectMaxFields { get; }

            public ReadOnlyCollection<string> Fields { get; }
            public ReadOnlyCollection<IDependencySnapshot> Dependencies { get; }
            public ReadOnlyCollection<IFilterAssociationSnapshot> FilterAssociations { get; }

            /// <summary>
            /// Uses the same search order as the mutable table: itself, then dependencies, then
            /// filter associations, returning the first match or null.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (this.ObjectId.Equals(objectId))
                    return this;

                foreach (IImmutableObject obj in Dependencies)
                {
                    IImmutableObject foundObj = obj.GetObjectByObjectId(objectId);
                    if (foundObj != null)
                        return foundObj;
                }

                foreach (IImmutableObject obj in FilterAssociations)
                {
                    IImmutableObject foundObj = obj.GetObjectByObjectId(objectId);
                    if (foundObj != null)
                        return foundObj;
                }

                return null;
            }

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            // -----------------------------------------------------
            // Interface: IConvertibleImmutable<ITableSnapshot, ITable>
            //
            public ITable ToMutableObject()
            {
                // Builds a fresh mutable table from this snapshot through a TableImpl constructor
                // that takes it; the snapshot itself is left unchanged.
                return new TableImpl(this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out ITable mutableObject)
            {
                mutableObject = ToMutableObject();
            }



            // -----------------------------------------------------
            // Interface: IDifferenceEnabled
            //
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                // Null, or a snapshot of another kind, is never content-equal to a table.
                var other = obj as ITableSnapshot;
                if (other == null)
                    return false;

                // The checks stop at the first difference, in this order: scalar properties, then
                // field names, then dependencies, then filter associations.
                if (!ArePropertiesContentEqualWith(other))
                    return false;

                if (!AreFieldsContentEqualWith(other))
                    return false;

                if (!AreDependenciesContentEqualWith(other))
                    return false;

                return AreFilterAssociationsContentEqualWith(other);
            }

            private bool ArePropertiesContentEqualWith(ITableSnapshot other)
            {
                if (other == null)
                    throw new ArgumentException(nameof(other));

                // ObjectId counts as content, so two tables with identical data but different ids
                // differ. Name and Alias are compared with string Equals, which is ordinal and
                // case-sensitive.
                return ObjectId.Equals(other.ObjectId) && Name.Equals(other.Name) && Alias.Equals(other.Alias) &&
                       SelectMaxFields.Equals(other.SelectMaxFields);
            }

            private bool AreFieldsContentEqualWith(ITableSnapshot other)
            {
                if (other == null)
                    throw new ArgumentException(nameof(other));

                // The counts are compared first, then membership, so field order is ignored: [A,
                // B] and [B, A] are equal.
                if (Fields.Count != other.Fields.Count)
                    return false;
                foreach (string field in Fields)
                {
                    if (!other.Fields.Contains(field))
                        return false;
                }

                return true;
            }

            private bool AreDependenciesContentEqualWith(ITableSnapshot other)
            {
                if (other == null)
                    throw new ArgumentException(nameof(other));

                if (Dependencies.Count != other.Dependencies.Count)
                    return false;
                foreach (IDependencySnapshot dependency in Dependencies)
                {
                    // Dependencies are paired by ObjectId rather than by position, and each pair
                    // must also be content-equal recursively. A dependency whose id is missing
                    // from the other table makes the result false.
                    IDependencySnapshot otherDependency = other.Dependencies.FirstOrDefault(x => x.ObjectId.Equals(dependency.ObjectId));
                    if (otherDependency == null || !dependency.IsContentEqualWith(otherDependency))
                        return false;
                }

                return true;
            }

            private bool AreFilterAssociationsContentEqualWith(ITableSnapshot other)
            {
                if (other == null)
                    throw new ArgumentException(nameof(other));

                if (FilterAssociations.Count != other.FilterAssociations.Count)
                    return false;
                foreach (IFilterAssociationSnapshot filterAssociation in FilterAssociations)
                {
                    // Filter associations are paired by ObjectId and compared recursively, the
                    // same way as dependencies.
                    IFilterAssociationSnapshot otherFilterAssociation = other.FilterAssociations.FirstOrDefault(x => x.ObjectId.Equals(filterAssociation.ObjectId));
                    if (otherFilterAssociation == null || !filterAssociation.IsContentEqualWith(otherFilterAssociation))
                        return false;
                }

                return true;
            }



            // =====================================================================
            // Override object methods to do value-based equality and Console printing
            //

            public override bool Equals(object obj)
            {
                return (obj != null) && Equals(obj as ITableSnapshot);
            }

            public bool Equals(ITableSnapshot obj)
            {
                // Equality is by ObjectId only, as in the mutable table; comparing content is the
                // job of IsContentEqualWith.
                return (obj != null) && (ObjectId.Equals(obj.ObjectId));
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return "ITableSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"Name={Name}," +
                       $"Alias={Alias}," +
                       $"{nameof(SelectMaxFields)}={SelectMaxFields}," +
                       $"{nameof(Fields)}={Fields.Count}," +
                       $"{nameof(Dependencies)}={Dependencies.Count}," +
                       $"{nameof(FilterAssociations)}={FilterAssociations.Count}" +
                       $"]";
            }
        }
    }
}
