/*
 * Provides the mutable and immutable (snapshot) implementations of dependency fields and
 * dependency associations, plus content-comparison, equality and formatting members of the
 * dependency snapshot, all nested privately inside the factory. A mutable object becomes a
 * snapshot through ToImmutable, which validates first and then copies each property and child into
 * a new snapshot. A snapshot becomes a new mutable object through ToMutableObject, whose
 * constructor copies everything back. GetObjectByObjectId searches an object and then its children
 * depth-first and returns the first match. Equals and GetHashCode use only ObjectId, while
 * IsContentEqualWith compares properties and children deeply, pairing collection items by ObjectId
 * so their order does not matter.
 */
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Base;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Validators;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace fentaVel.Common.Models.Packagemanagement
{
    public static partial class PackageManagementFactory
    {
        // --------------- IDependency ---------------------------------------

        private sealed class DependencyFieldImpl : BasePackageManagementObject, IDependencyField
        {
            /// <summary>
            /// Every public constructor funnels through here, so the transformation is fixed at
            /// creation while both field names start out null until assigned.
            /// </summary>
            private DependencyFieldImpl(Guid objectId, IDependencyTransformation transformation) : base(objectId)
            {
                this.Transformation = transformation;
            }

            /// <summary>
            /// Defaults the transformation to a new identity transformation, so a field built this
            /// way starts with a non-null Transformation.
            /// </summary>
            public DependencyFieldImpl(Guid objectId) : this(objectId, new DependencyIdentityTransformationImpl())
            {
            }

            /// <summary>
            /// Each call gets a fresh Guid, so two fields built this way never share an ObjectId
            /// and are never Equal.
            /// </summary>
            public DependencyFieldImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable field from a snapshot without going through the private
            /// constructor; the transformation comes from the snapshot via AsMutable rather than
            /// the identity default.
            /// </summary>
            internal DependencyFieldImpl(IDependencyFieldSnapshot dependencyFieldSnapshot)
                : base(dependencyFieldSnapshot)
            {
                // Assigning through the property setters normalises the names again; snapshot
                // values taken from a mutable field are already upper case, so this changes
                // nothing for them.
                this.DependencyFieldName = dependencyFieldSnapshot.DependencyFieldName;
                this.ResultingFieldName = dependencyFieldSnapshot.ResultingFieldName;
                this.Transformation = dependencyFieldSnapshot.Transformation.AsMutable<IDependencyTransformationSnapshot, IDependencyTransformation>();
            }

            public string DependencyFieldName
            {
                get { return _dependencyFieldName; }
                // Stores the name upper-cased with the invariant culture, so "customerId" is kept
                // as "CUSTOMERID"; a null value stays null instead of throwing.
                set { _dependencyFieldName = value?.ToUpperInvariant(); }
            }

            public string ResultingFieldName
            {
                get { return _resultingFieldName; }
                // Same normalisation as DependencyFieldName, so both names are compared in upper
                // case once they reach a snapshot.
                set { _resultingFieldName = value?.ToUpperInvariant(); }
            }

            /// <summary>
            /// Has a public setter and may be set to null, which is why the lookup below checks it
            /// before delegating.
            /// </summary>
            public IDependencyTransformation Transformation { get; set; }

            /// <summary>
            /// Checks this object first, then asks the transformation; a null Transformation or no
            /// match there gives null.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                IObject result;
                if (Transformation != null && ((result = Transformation.GetObjectByObjectId(objectId)) != null))
                {
                    return result;
                }

                return null;
            }

            /// <summary>
            /// Backing fields always hold the upper-cased value or null, because the setters are
            /// the only writers.
            /// </summary>
            private string _dependencyFieldName;
            private string _resultingFieldName;

            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            public override void Validate() => DependencyFieldValidator.Validate(this);

            /// <summary>
            /// Validate runs before the snapshot is built, so any exception it raises aborts the
            /// conversion and no snapshot is produced.
            /// </summary>
            public IDependencyFieldSnapshot ToImmutable()
            {
                this.Validate();
                return new DependencyFieldSnapshotImpl(this);
            }

            /// <summary>
            /// The out overloads forward to the typed ToImmutable, so base-typed and
            /// interface-typed callers get the same validated snapshot.
            /// </summary>
            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = this.ToImmutable();
            }

            public void ToImmutable(out IDependencyFieldSnapshot immutable)
            {
                immutable = this.ToImmutable();
            }

            /// <summary>
            /// Anything that is not an IDependencyField becomes null through the as cast and so
            /// compares unequal.
            /// </summary>
            public override bool Equals(object obj) => (obj == null) ? false : this.Equals(obj as IDependencyField);

            /// <summary>
            /// Identity is the ObjectId alone: two fields with the same id but different names are
            /// Equal.
            /// </summary>
            public bool Equals(IDependencyField obj) => (obj == null) ? false : this.ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Hashes the same ObjectId that Equals compares, keeping both consistent for
            /// dictionaries and sets.
            /// </summary>
            public override int GetHashCode() => this.ObjectId.GetHashCode();

            /// <summary>
            /// Embeds the transformation's own ToString output, so the text grows with the
            /// transformation's description.
            /// </summary>
            public override string ToString() => $"{nameof(IDependencyField)}[" +
                $"{nameof(ObjectId)}={ObjectId},"
                + "DependencyFieldName=" + DependencyFieldName + ",ResultingFieldName=" + ResultingFieldName + ","
                + $"{nameof(Transformation)}={Transformation}"
                + "]";
        }

        /// <summary>
        /// Read-only copy of a dependency field; every property is getter-only and is set once in
        /// the constructor.
        /// </summary>
        private sealed class DependencyFieldSnapshotImpl : BasePackageManagementObjectSnapshot, IDependencyFieldSnapshot
        {
            /// <summary>
            /// Names are copied as stored, already upper case, and the transformation is turned
            /// into its snapshot form via AsImmutable.
            /// </summary>
            internal DependencyFieldSnapshotImpl(IDependencyField dependency) : base(dependency)
            {
                this.DependencyFieldName = dependency.DependencyFieldName;
                this.ResultingFieldName = dependency.ResultingFieldName;
                this.Transformation = dependency.Transformation.AsImmutable<IDependencyTransformation, IDependencyTransformationSnapshot>();
            }

            public string DependencyFieldName
            {
                get;
            }

            public string ResultingFieldName
            {
                get;
            }

            public IDependencyTransformationSnapshot Transformation
            {
                get;
            }

            /// <summary>
            /// Same search order as the mutable field: this snapshot first, then its
            /// transformation.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                IImmutableObject result;
                // Returns whatever the transformation lookup yields, which is null when nothing
                // matches.
                return (result = Transformation.GetObjectByObjectId(objectId)) == null ? null : result;
            }

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Each call builds a new, independent mutable field, so edits to it never reach this
            /// snapshot.
            /// </summary>
            public IDependencyField ToMutableObject()
            {
                return new DependencyFieldImpl(this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = this.ToMutableObject();
            }

            public void ToMutableObject(out IDependencyField mutableObject)
            {
                mutableObject = this.ToMutableObject();
            }

            /// <summary>
            /// Any object that is not a dependency field snapshot, including null, yields false
            /// without reaching the property check.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                return obj is IDependencyFieldSnapshot o && this.ArePropertiesContentEqualWith(o);
            }

            /// <summary>
            /// Compares id, both names with case-sensitive string Equals, and the transformation by
            /// content; for example fields A and B with the same id and names but different
            /// transformations are Equal yet not content-equal.
            /// </summary>
            private bool ArePropertiesContentEqualWith(IDependencyFieldSnapshot other)
            {
                if (other == null)
                {
                    // Only reached when called directly with null, because IsContentEqualWith's
                    // type pattern already rejects null.
                    throw new ArgumentException(nameof(other));
                }
                return this.ObjectId.Equals(other.ObjectId)
                       && this.DependencyFieldName.Equals(other.DependencyFieldName)
                       && this.ResultingFieldName.Equals(other.ResultingFieldName)
                       && this.Transformation.IsContentEqualWith(other.Transformation)
                       ;
            }

            public override bool Equals(object obj) => (obj == null) ? false : this.Equals(obj as IDependencyFieldSnapshot);
            public bool Equals(IDependencyFieldSnapshot obj) => (obj == null) ? false : this.ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => this.ObjectId.GetHashCode();

            public override string ToString() => $"{nameof(IDependencyFieldSnapshot)}["
                + $"{nameof(ObjectId)}={ObjectId},"
                + "DependencyFieldName=" + DependencyFieldName + ",ResultingFieldName=" + ResultingFieldName + ","
                + $"{nameof(Transformation)}={Transformation}"
                + "]";
        }

        /// <summary>
        /// Mutable association holding a table and an owned collection of dependency field
        /// associations.
        /// </summary>
        private sealed class DependencyAssociatonImpl : BasePackageManagementObject, IDependencyAssociation
        {
            public DependencyAssociatonImpl(Guid objectId) : base(objectId)
            {
            }

            public DependencyAssociatonImpl() : this(Guid.NewGuid())
            {
            }

            internal DependencyAssociatonImpl(IDependencyAssociationSnapshot dependencyAssociationSnapshot)
                : base(dependencyAssociationSnapshot)
            {
                // The table and each field association from the snapshot are converted back to
                // mutable objects before being stored.
                this.Table = dependencyAssociationSnapshot.Table.AsMutable();
                this.DependencyFieldAssociationsCollection.Add(dependencyAssociationSnapshot.DependencyFieldAssociations.AsMutableList());
            }

            /// <summary>
            /// Created with the object, so it is never null; callers change it only through the
            /// Add, Remove and RemoveAllDependencyFieldAssociations methods.
            /// </summary>
            private BaseDependencyFieldAssociationCollection<IDependencyFieldAssociation> DependencyFieldAssociationsCollection { get; } = new BaseDependencyFieldAssociationCollection<IDependencyFieldAssociation>();

            public ITable Table { get; set; }

            /// <summary>
            /// Exposes the collection's Values as a ReadOnlyCollection, so callers cannot add or
            /// remove items through this property.
            /// </summary>
            public ReadOnlyCollection<IDependencyFieldAssociation> DependencyFieldAssociations => DependencyFieldAssociationsCollection.Values;
      
            /// <summary>
            /// Search order is this object, then Table when set, then each field association in
            /// collection order; the first match wins and null means none found.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                IObject result;
                if (Table != null && ((result = Table.GetObjectByObjectId(objectId)) != null))
                {
                    return result;
                }

                foreach (var item in DependencyFieldAssociations)
                {
                    if (((result = item.GetObjectByObjectId(objectId)) != null))
                    {
                        return result;
                    }
                }

                return null;
            }

            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// The Add, Remove and clear methods below pass straight through to the owned
            /// collection, which decides how duplicates or absent items are handled.
            /// </summary>
            public void Add(IDependencyFieldAssociation dependencyFieldAssociation)
            {
                DependencyFieldAssociationsCollection.Add(dependencyFieldAssociation);
            }

            public void Add(IList<IDependencyFieldAssociation> dependencyFieldAssociations)
            {
                DependencyFieldAssociationsCollection.Add(dependencyFieldAssociations);
            }

            public void Remove(IDependencyFieldAssociation dependencyFieldAssociation)
            {
                DependencyFieldAssociationsCollection.Remove(dependencyFieldAssociation);
            }

            public void Remove(IList<IDependencyFieldAssociation> dependencyFieldAssociations)
            {
                DependencyFieldAssociationsCollection.Remove(dependencyFieldAssociations);
            }

            public void RemoveAllDependencyFieldAssociations()
            {
                DependencyFieldAssociationsCollection.Clear();
            }

            /// <summary>
            /// Delegates the rules to DependencyAssociationValidator, which ToImmutable runs before
            /// building a snapshot.
            /// </summary>
            public override void Validate() => DependencyAssociationValidator.Validate(this);

            /// <summary>
            /// Validation happens first, so an association that fails it is never turned into a
            /// snapshot.
            /// </summary>
            public IDependencyAssociationSnapshot ToImmutable()
            {
                this.Validate();
                return new DependencyAssociatonSnapshotImpl(this);
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = this.ToImmutable();
            }

            public void ToImmutable(out IDependencyAssociationSnapshot immutable)
            {
                immutable = this.ToImmutable();
            }

            public override bool Equals(object obj) => (obj == null) ? false : this.Equals(obj as IDependencyAssociation);

            public bool Equals(IDependencyAssociation obj) => (obj == null) ? false : this.ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => this.ObjectId.GetHashCode();

            /// <summary>
            /// Prints only the number of field associations, not their contents, to keep the text
            /// short.
            /// </summary>
            public override string ToString() => $"{nameof(IDependencyAssociation)}[" +
                $"{nameof(ObjectId)}={ObjectId},"
                + $"{nameof(Table)}={Table},"
                + $"{nameof(DependencyFieldAssociations)}={DependencyFieldAssociations.Count}"
                + "]";
        }

        /// <summary>
        /// Read-only copy of an association: a table snapshot plus a read-only list of field
        /// association snapshots.
        /// </summary>
        private sealed class DependencyAssociatonSnapshotImpl : BasePackageManagementObjectSnapshot, IDependencyAssociationSnapshot
        {
            internal DependencyAssociatonSnapshotImpl(IDependencyAssociation dependencyAssociation) : base(dependencyAssociation)
            {
                this.Table = dependencyAssociation.Table.ToImmutable();
                // Wrapping the converted list in a ReadOnlyCollection prevents callers from adding
                // or removing items through this property.
                this.DependencyFieldAssociations = new ReadOnlyCollection<IDependencyFieldAssociationSnapshot>(
                    dependencyAssociation.DependencyFieldAssociations.AsImmutableList());
            }

            public ITableSnapshot Table
            {
                get;
            }

            public ReadOnlyCollection<IDependencyFieldAssociationSnapshot> DependencyFieldAssociations
            {
                get;
            }

            /// <summary>
            /// Mirrors the mutable lookup: this snapshot, then the table, then each field
            /// association in order, returning the first non-null result.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                IImmutableObject result;
                if ((result = Table.GetObjectByObjectId(objectId)) != null)
                {
                    return result;
                }

                foreach (var item in DependencyFieldAssociations)
                {
                    if ((result = item.GetObjectByObjectId(objectId)) != null)
                    {
                        return result;
                    }
                }

                return null;
            }

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Produces a new mutable association holding fresh mutable copies of the table and
            /// field associations.
            /// </summary>
            public IDependencyAssociation ToMutableObject()
            {
                return new DependencyAssociatonImpl(this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = this.ToMutableObject();
            }

            public void ToMutableObject(out IDependencyAssociation mutableObject)
            {
                mutableObject = this.ToMutableObject();
            }

            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                // Both checks must pass, and the && operators short-circuit, so the collection
                // comparison runs only after id and table have matched.
                return (obj is IDependencyAssociationSnapshot o) && this.ArePropertiesContentEqualWith(o) && this.AreDependencyFieldAssociationsContentEqualWith(o);
            }

            private bool ArePropertiesContentEqualWith(IDependencyAssociationSnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }
                // Table is compared by content, so two distinct table snapshots with equal
                // contents count as equal here.
                return this.ObjectId.Equals(other.ObjectId)
                    && this.Table.IsContentEqualWith(other.Table);
            }

            private bool AreDependencyFieldAssociationsContentEqualWith(IDependencyAssociationSnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // A differing count returns false straight away; equal counts still need every
                // item to be matched below.
                if (this.DependencyFieldAssociations.Count != other.DependencyFieldAssociations.Count)
                {
                    return false;
                }

                // Items are paired by ObjectId rather than position, so [A, B] against [B, A] is
                // equal when each pair matches in content; [A, B] against [A, C] fails when B
                // finds no partner.
                foreach (var dependencyFieldAssociation in this.DependencyFieldAssociations)
                {
                    var o = other.DependencyFieldAssociations.FirstOrDefault(x => x.ObjectId.Equals(dependencyFieldAssociation.ObjectId));
                    if (o == null || !dependencyFieldAssociation.IsContentEqualWith(o))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Equality ignores content and uses ObjectId alone; use IsContentEqualWith to compare
            /// contents.
            /// </summary>
            public override bool Equals(object obj) => (obj == null) ? false : this.Equals(obj as IDependencyAssociationSnapshot);

            public bool Equals(IDependencyAssociationSnapshot obj) => (obj == null) ? false : this.ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => this.ObjectId.GetHashCode();

            public override string ToString() => $"{nameof(IDependencyAssociationSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId},"
                + $"{nameof(Table)}={Table},"
                + $"{nameof(DependencyFieldAssociations)}={DependencyFieldAssociations.Count}"
                + "]";
        }

        private sealed partial class DependencySnapshotImpl : BasePackageManagementObjectSnapshot, IDependencySnapshot
        {
            /// <summary>
            /// Compares DependencyFields by count, then pairs each field with the first field in
            /// the other snapshot that has the same ObjectId and requires content equality, so
            /// order does not matter.
            /// </summary>
            private bool AreDependencyFieldsContentEqualWith(IDependencySnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                if (this.DependencyFields.Count != other.DependencyFields.Count)
                {
                    return false;
                }

                foreach (var dependencyField in this.DependencyFields)
                {
                    // FirstOrDefault returns null when no field shares the id, which the check
                    // below treats as a mismatch.
                    var o = other.DependencyFields.FirstOrDefault(x => x.ObjectId.Equals(dependencyField.ObjectId));
                    if (o == null || !dependencyField.IsContentEqualWith(o))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Same pairing as for the fields: matching counts, then each association must find a
            /// partner with the same ObjectId whose contents are equal.
            /// </summary>
            private bool AreDependencyAssociationsEqualWith(IDependencySnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                if (this.DependencyAssociations.Count != other.DependencyAssociations.Count)
                {
                    return false;
                }

                foreach (var dependencyAssociation in this.DependencyAssociations)
                {
                    var o = other.DependencyAssociations.FirstOrDefault(x => x.ObjectId.Equals(dependencyAssociation.ObjectId));
                    if (o == null || !dependencyAssociation.IsContentEqualWith(o))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Anything that is not an IDependencySnapshot becomes null through the as cast and
            /// compares unequal.
            /// </summary>
            public override bool Equals(object obj) => (obj == null) ? false : this.Equals(obj as IDependencySnapshot);

            /// <summary>
            /// Identity depends on ObjectId only, consistent with the other snapshot types here.
            /// </summary>
            public bool Equals(IDependencySnapshot obj) => (obj == null) ? false : this.ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Hashes the ObjectId so the hash matches the id-based Equals.
            /// </summary>
            public override int GetHashCode() => this.ObjectId.GetHashCode();

            /// <summary>
            /// Lists the scalar settings and only the counts of fields and associations, not their
            /// contents.
            /// </summary>
            public override string ToString() => $"{nameof(IDependencySnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId},"
                + $"Name=" + Name + ","
                + $"{nameof(UseBetween)}={UseBetween},"
                + $"{nameof(AutoDetectVariableField)}={AutoDetectVariableField},"
                + $"{nameof(DependencyFields)}={DependencyFields.Count},"
                + $"{nameof(DependencyAssociations)}={DependencyAssociations.Count}"
                + "]";
        }
    }
}
