/*
 * Implements the dependency part of a download request as pairs of mutable and snapshot classes. A
 * dependency owns dependency fields and dependency associations, each association owns a table and
 * field associations, and each dependency field holds a transformation (identity or substring);
 * dependent-table settings hold finished snapshots. A mutable object becomes a snapshot through
 * ToImmutable, which runs its validator first and then builds the snapshot, whose constructor
 * converts mutable children to snapshot form; ToMutableObject goes the other way by constructing a
 * new mutable object. GetObjectByObjectId searches an object and then its children depth-first and
 * returns the first hit. Equality and hash codes of every class here use ObjectId alone, and field
 * names are stored upper-cased.
 */
using fentaVel.Common.Models.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation;
using fentaVel.Common.Models.DownloadRequest.Validators;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace fentaVel.Common.Models.DownloadRequest
{
    public static partial class DownloadRequestFactory
    {
        #region Dependency

        private sealed partial class DownloadRequestDependencyImpl : BaseActivatableDownloadRequestObject, IDownloadRequestDependency
        {
            /// <summary>
            /// Checks its own id first, then asks each dependency field and then each association
            /// to search its own subtree. The first non-null hit ends the search, so if an id
            /// occurred on both sides the field side would win. Returns null when nothing matches,
            /// including when both lists are empty.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (var dependencyField in DependencyFields)
                {
                    var searchedObject = dependencyField.GetObjectByObjectId(objectId);
                    if (searchedObject != null)
                        return searchedObject;
                }

                foreach (var dependencyAssociation in DependencyAssociations)
                {
                    var searchedObject = dependencyAssociation.GetObjectByObjectId(objectId);
                    if (searchedObject != null)
                        return searchedObject;
                }

                return null;
            }

            /// <summary>
            /// Prunes in place: inactive associations are dropped from the list, and active ones
            /// are asked to prune their own contents. Dependency fields are left as they are.
            /// </summary>
            public override void RemoveInactiveAndUnused()
            {
                // Runs from the last index down so that RemoveAt(i) only shifts items already
                // visited. For example, with associations A, B and C where B is inactive, C is
                // handled at i = 2, B is removed at i = 1, and A is still at index 0 for the last
                // pass. Counting upward would skip the item that slides into a removed slot.
                for (var i = DependencyAssociations.Count - 1; i >= 0; i--)
                {
                    var dependencyAssociation = DependencyAssociations[i];

                    if (dependencyAssociation.IsActive)
                        dependencyAssociation.RemoveInactiveAndUnused();
                    else
                        DependencyAssocationCollection.RemoveAt(i); // Inactive
                }
            }

            /// <summary>
            /// The two Add overloads are chosen by the list's element type, and each hands the
            /// whole list to the matching backing collection in one call.
            /// </summary>
            public void Add(IList<IDownloadRequestDependencyField> dependencyFields) => DependencyFieldCollection.Add(dependencyFields);

            public void Add(IList<IDownloadRequestDependencyAssociation> dependencyAssociations) => DependencyAssocationCollection.Add(dependencyAssociations);

            /// <summary>
            /// Delegates every check to DownloadRequestDependencyValidator; the ToImmutable methods
            /// below call it before building any snapshot.
            /// </summary>
            public override void Validate() => DownloadRequestDependencyValidator.Validate(this);

            /// <summary>
            /// Validates this dependency, then builds the snapshot. The snapshot constructor
            /// converts each dependency field and association with AsImmutableList, so the subtree
            /// is read at this moment and later edits to Name or the flags here do not reach the
            /// snapshot.
            /// </summary>
            public IDownloadRequestDependencySnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestDependencySnapshotImpl(this);
            }

            /// <summary>
            /// These out-parameter overloads let code that holds only a base interface ask for a
            /// snapshot of that base type. Each one routes through the typed ToImmutable, so
            /// validation always runs first.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public override void ToImmutable(out IActivatableDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestDependencySnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// Equality uses ObjectId alone: two dependencies with the same id but different names
            /// or lists are equal. Equals(object) casts with as, so an object of another type
            /// becomes null and compares unequal.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependency);

            public bool Equals(IDownloadRequestDependency obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Prints counts instead of list contents, ending for example in
            /// DependencyFields=2,DependencyAssociations=1.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestDependency)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(IsActive)}={IsActive}," +
                $"Name={Name}," +
                $"{nameof(UseBetween)}={UseBetween}," +
                $"{nameof(AutoDetectVariableField)}={AutoDetectVariableField}," +
                $"{nameof(DependencyFields)}={DependencyFields.Count}," +
                $"{nameof(DependencyAssociations)}={DependencyAssociations.Count}]";
        }

        /// <summary>
        /// Read-only copy of a dependency. ObjectId and IsActive are inherited from the base
        /// snapshot class, and this class adds Name, the two flags, and the converted child lists
        /// wrapped in ReadOnlyCollection, which offers no Add or Remove.
        /// </summary>
        private sealed class DownloadRequestDependencySnapshotImpl : BaseActivatableDownloadRequestObjectSnapshot, IDownloadRequestDependencySnapshot
        {
            /// <summary>
            /// base(obj) fills the inherited members from obj. The child lists are converted
            /// element by element through AsImmutableList, whose type arguments name the mutable
            /// and snapshot interfaces.
            /// </summary>
            internal DownloadRequestDependencySnapshotImpl(IDownloadRequestDependency obj) : base(obj)
            {
                Name = obj.Name;
                UseBetween = obj.UseBetween;
                AutoDetectVariableField = obj.AutoDetectVariableField;
                DependencyFields = new ReadOnlyCollection<IDownloadRequestDependencyFieldSnapshot>(
                    obj.DependencyFields.AsImmutableList<IDownloadRequestDependencyField, IDownloadRequestDependencyFieldSnapshot>());
                DependencyAssociations = new ReadOnlyCollection<IDownloadRequestDependencyAssociationSnapshot>(
                    obj.DependencyAssociations.AsImmutableList<IDownloadRequestDependencyAssociation, IDownloadRequestDependencyAssociationSnapshot>());
            }

            public string Name { get; }

            public bool UseBetween { get; }

            public bool AutoDetectVariableField { get; }

            public ReadOnlyCollection<IDownloadRequestDependencyFieldSnapshot> DependencyFields { get; }

            public ReadOnlyCollection<IDownloadRequestDependencyAssociationSnapshot> DependencyAssociations { get; }

            /// <summary>
            /// Searches in the same order as the mutable dependency (self, then fields, then
            /// associations), so the search order is the same in both forms.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (var dependencyField in DependencyFields)
                {
                    var searchedObject = dependencyField.GetObjectByObjectId(objectId);
                    if (searchedObject != null)
                        return searchedObject;
                }

                foreach (var dependencyAssociation in DependencyAssociations)
                {
                    var searchedObject = dependencyAssociation.GetObjectByObjectId(objectId);
                    if (searchedObject != null)
                        return searchedObject;
                }

                return null;
            }

            /// <summary>
            /// Builds a new mutable dependency from this snapshot on every call. Editing the result
            /// never changes this snapshot, whose properties have no setters.
            /// </summary>
            public IDownloadRequestDependency ToMutableObject() => new DownloadRequestDependencyImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public override void ToMutableObject(out IActivatableDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestDependency mutableObject) => mutableObject = ToMutableObject();

            /// <summary>
            /// Compared by ObjectId only, as in the mutable class.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencySnapshot);

            public bool Equals(IDownloadRequestDependencySnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencySnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(IsActive)}={IsActive}," +
                $"Name={Name}," +
                $"{nameof(UseBetween)}={UseBetween}," +
                $"{nameof(AutoDetectVariableField)}={AutoDetectVariableField}," +
                $"{nameof(DependencyFields)}={DependencyFields.Count}," +
                $"{nameof(DependencyAssociations)}={DependencyAssociations.Count}]";
        }

        #endregion

        #region Dependency association

        /// <summary>
        /// Mutable link between a table and a list of field associations. The list lives in a
        /// private collection and is exposed only as a ReadOnlyCollection, so entries can be added
        /// only through the Add methods.
        /// </summary>
        private sealed class DownloadRequestDependencyAssociationImpl : BaseActivatableDownloadRequestObject, IDownloadRequestDependencyAssociation
        {
            /// <summary>
            /// Backing store for DependencyFieldAssociations. It is created with the object, so the
            /// list is never null, even when empty.
            /// </summary>
            private BaseDependencyFieldAssociationCollection<IDownloadRequestDependencyFieldAssociation> DependencyFieldAssociationCollection { get; } =
                new BaseDependencyFieldAssociationCollection<IDownloadRequestDependencyFieldAssociation>();

            /// <summary>
            /// Starts with no Table and no field associations; the caller fills in both.
            /// </summary>
            public DownloadRequestDependencyAssociationImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Rebuilds a mutable association from a snapshot. The table snapshot becomes a new
            /// mutable table, and each field association snapshot becomes a mutable one through
            /// AsMutableList, all added in one call.
            /// </summary>
            internal DownloadRequestDependencyAssociationImpl(IDownloadRequestDependencyAssociationSnapshot snapshot) : base(snapshot)
            {
                Table = snapshot.Table.ToMutableObject();
                DependencyFieldAssociationCollection.Add(snapshot.DependencyFieldAssociations
                    .AsMutableList<IDownloadRequestDependencyFieldAssociationSnapshot, IDownloadRequestDependencyFieldAssociation>());
            }

            /// <summary>
            /// May be null on a new object. The search and prune methods here check for null, but
            /// Table must be set before ToImmutable, because the snapshot constructor dereferences
            /// it.
            /// </summary>
            public IDownloadRequestTable Table { get; set; }

            public ReadOnlyCollection<IDownloadRequestDependencyFieldAssociation> DependencyFieldAssociations => DependencyFieldAssociationCollection.Values;

            /// <summary>
            /// Searches itself, then the table (skipped while Table is null), then each field
            /// association in list order, and returns the first hit or null.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                IObject result;
                // The assignment inside the condition keeps the table's hit in result, so it can
                // be returned without a second search.
                if (Table != null && (result = Table.GetObjectByObjectId(objectId)) != null)
                    return result;

                foreach (var dependencyFieldAssociation in DependencyFieldAssociations)
                {
                    if ((result = dependencyFieldAssociation.GetObjectByObjectId(objectId)) != null)
                        return result;
                }

                return null;
            }

            /// <summary>
            /// Only the table is pruned, and the field associations stay as they are. Whether this
            /// association is kept at all is decided by the owning dependency, which checks
            /// IsActive before calling this.
            /// </summary>
            public override void RemoveInactiveAndUnused()
            {
                Table?.RemoveInactiveAndUnused();
            }

            /// <summary>
            /// Adds one field association; the list overload below adds many in one call, and both
            /// go to the same backing collection.
            /// </summary>
            public void Add(IDownloadRequestDependencyFieldAssociation dependencyFieldAssociation) =>
                DependencyFieldAssociationCollection.Add(dependencyFieldAssociation);

            public void Add(IList<IDownloadRequestDependencyFieldAssociation> dependencyFieldAssociations) =>
                DependencyFieldAssociationCollection.Add(dependencyFieldAssociations);

            /// <summary>
            /// Delegates to DownloadRequestDependencyAssociationValidator, which ToImmutable runs
            /// before any snapshot is built.
            /// </summary>
            public override void Validate() => DownloadRequestDependencyAssociationValidator.Validate(this);

            /// <summary>
            /// Validates, then builds the snapshot. Table must be set by now, because the snapshot
            /// constructor calls Table.ToImmutable() without a null check.
            /// </summary>
            public IDownloadRequestDependencyAssociationSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestDependencyAssociationSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public override void ToImmutable(out IActivatableDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestDependencyAssociationSnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// Equality uses ObjectId only; the table and the field associations play no part.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencyAssociation);

            public bool Equals(IDownloadRequestDependencyAssociation obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Embeds the table's own ToString output and gives only the count of field
            /// associations.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencyAssociation)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(IsActive)}={IsActive}," +
                $"{nameof(Table)}={Table}," +
                $"{nameof(DependencyFieldAssociations)}={DependencyFieldAssociations.Count}]";
        }

        /// <summary>
        /// Read-only association snapshot. Its constructor converts obj.Table directly, so it is
        /// only built for associations that have a table.
        /// </summary>
        private sealed class DownloadRequestDependencyAssociationSnapshotImpl : BaseActivatableDownloadRequestObjectSnapshot, IDownloadRequestDependencyAssociationSnapshot
        {
            internal DownloadRequestDependencyAssociationSnapshotImpl(IDownloadRequestDependencyAssociation obj) : base(obj)
            {
                // Table comes from obj.Table.ToImmutable(), and the field associations are
                // converted through AsImmutableList and wrapped read-only.
                Table = obj.Table.ToImmutable();
                DependencyFieldAssociations = new ReadOnlyCollection<IDownloadRequestDependencyFieldAssociationSnapshot>(
                    obj.DependencyFieldAssociations.AsImmutableList<IDownloadRequestDependencyFieldAssociation, IDownloadRequestDependencyFieldAssociationSnapshot>());
            }

            public IDownloadRequestTableSnapshot Table { get; }

            public ReadOnlyCollection<IDownloadRequestDependencyFieldAssociationSnapshot> DependencyFieldAssociations { get; }

            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                IImmutableObject result;
                // Table is used without the null check of the mutable search; it is the value set
                // in the constructor from obj.Table.ToImmutable().
                if ((result = Table.GetObjectByObjectId(objectId)) != null)
                    return result;

                foreach (var dependencyFieldAssociation in DependencyFieldAssociations)
                {
                    if ((result = dependencyFieldAssociation.GetObjectByObjectId(objectId)) != null)
                        return result;
                }

                return null;
            }

            /// <summary>
            /// Each call builds a fresh mutable association, converting the table and the field
            /// associations back to mutable form as well.
            /// </summary>
            public IDownloadRequestDependencyAssociation ToMutableObject() => new DownloadRequestDependencyAssociationImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public override void ToMutableObject(out IActivatableDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestDependencyAssociation mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencyAssociationSnapshot);

            public bool Equals(IDownloadRequestDependencyAssociationSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencyAssociationSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(IsActive)}={IsActive}," +
                $"{nameof(Table)}={Table}," +
                $"{nameof(DependencyFieldAssociations)}={DependencyFieldAssociations.Count}]";
        }

        #endregion

        #region Dependency field

        /// <summary>
        /// Mutable dependency field with a dependency field name, a resulting field name and a
        /// transformation. Both names are upper-cased when assigned.
        /// </summary>
        private sealed class DownloadRequestDependencyFieldImpl : BaseDownloadRequestObject, IDownloadRequestDependencyField
        {
            /// <summary>
            /// Backing fields for the two name properties, which store their values upper-cased.
            /// </summary>
            private string _dependencyFieldName;
            private string _resultingFieldName;

            /// <summary>
            /// A new field gets an identity transformation with its own fresh id, so Transformation
            /// is set from the start.
            /// </summary>
            public DownloadRequestDependencyFieldImpl(Guid objectId) : base(objectId)
            {
                Transformation = new DownloadRequestDependencyIdentityTransformationImpl(Guid.NewGuid());
            }

            /// <summary>
            /// The names pass through the setters again, which leaves already upper-cased values
            /// unchanged. The transformation snapshot is turned back into a mutable object with
            /// AsMutable.
            /// </summary>
            internal DownloadRequestDependencyFieldImpl(IDownloadRequestDependencyFieldSnapshot snapshot) : base(snapshot)
            {
                DependencyFieldName = snapshot.DependencyFieldName;
                ResultingFieldName = snapshot.ResultingFieldName;
                Transformation = snapshot.Transformation.AsMutable<IDownloadRequestDependencyTransformationSnapshot, IDownloadRequestDependencyTransformation>();
            }

            public string DependencyFieldName
            {
                get => _dependencyFieldName;
                // Upper-cases with the invariant culture, so the stored value does not depend on
                // the current culture. For example, "orderNo" is stored as "ORDERNO", and null
                // stays null through ?.
                set => _dependencyFieldName = value?.ToUpperInvariant();
            }

            public string ResultingFieldName
            {
                get => _resultingFieldName;
                set => _resultingFieldName = value?.ToUpperInvariant();
            }

            /// <summary>
            /// Can be replaced, for example by a substring transformation, or set to null;
            /// GetObjectByObjectId below allows for null.
            /// </summary>
            public IDownloadRequestDependencyTransformation Transformation { get; set; }

            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                // Returns the transformation's hit, or null when no transformation is set or it
                // does not match.
                return Transformation?.GetObjectByObjectId(objectId);
            }

            public override void Validate() => DownloadRequestDependencyFieldValidator.Validate(this);

            /// <summary>
            /// Validates, then builds the snapshot, whose constructor converts Transformation with
            /// AsImmutable.
            /// </summary>
            public IDownloadRequestDependencyFieldSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestDependencyFieldSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestDependencyFieldSnapshot immutable) => immutable = ToImmutable();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencyField);

            public bool Equals(IDownloadRequestDependencyField obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencyField)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"DependencyFieldName={DependencyFieldName},ResultingFieldName={ResultingFieldName}," +
                $"{nameof(Transformation)}={Transformation}]";
        }

        /// <summary>
        /// Read-only dependency field. The names are copied from the mutable object, which has
        /// already upper-cased them.
        /// </summary>
        private sealed class DownloadRequestDependencyFieldSnapshotImpl : BaseDownloadRequestObjectSnapshot, IDownloadRequestDependencyFieldSnapshot
        {
            internal DownloadRequestDependencyFieldSnapshotImpl(IDownloadRequestDependencyField obj) : base(obj)
            {
                DependencyFieldName = obj.DependencyFieldName;
                ResultingFieldName = obj.ResultingFieldName;
                // AsImmutable turns the mutable transformation into its snapshot form, whichever
                // transformation class it is.
                Transformation = obj.Transformation.AsImmutable<IDownloadRequestDependencyTransformation, IDownloadRequestDependencyTransformationSnapshot>();
            }

            public string DependencyFieldName { get; }

            public string ResultingFieldName { get; }

            public IDownloadRequestDependencyTransformationSnapshot Transformation { get; }

            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                // Delegates to the transformation without the null check the mutable field makes.
                return Transformation.GetObjectByObjectId(objectId);
            }

            /// <summary>
            /// Each call builds a new mutable field, with the transformation converted back through
            /// AsMutable.
            /// </summary>
            public IDownloadRequestDependencyField ToMutableObject() => new DownloadRequestDependencyFieldImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestDependencyField mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencyFieldSnapshot);

            public bool Equals(IDownloadRequestDependencyFieldSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencyFieldSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"DependencyFieldName={DependencyFieldName},ResultingFieldName={ResultingFieldName}," +
                $"{nameof(Transformation)}={Transformation}]";
        }

        #endregion

        #region Dependency field association

        /// <summary>
        /// Mutable field association that names one field and refers to a dependency field by its
        /// id in DependencyFieldReference, rather than holding the field object.
        /// </summary>
        private sealed class DownloadRequestDependencyFieldAssociationImpl : BaseDownloadRequestObject, IDownloadRequestDependencyFieldAssociation
        {
            private string _fieldName;

            /// <summary>
            /// Starts with DependencyFieldReference at its default Guid and no field name; the
            /// caller sets both.
            /// </summary>
            public DownloadRequestDependencyFieldAssociationImpl(Guid objectId) : base(objectId)
            {
            }

            internal DownloadRequestDependencyFieldAssociationImpl(IDownloadRequestDependencyFieldAssociationSnapshot snapshot) : base(snapshot)
            {
                DependencyFieldReference = snapshot.DependencyFieldReference;
                FieldName = snapshot.FieldName;
            }

            /// <summary>
            /// Holds only an id. The referenced field can be found with a GetObjectByObjectId
            /// search on the dependency that owns it, since that search covers the dependency's
            /// fields.
            /// </summary>
            public Guid DependencyFieldReference { get; set; }

            public string FieldName
            {
                get => _fieldName;
                // Upper-cased like the dependency field names; for example, "custId" becomes
                // "CUSTID".
                set => _fieldName = value?.ToUpperInvariant();
            }

            public override void Validate() => DownloadRequestDependencyFieldAssociationValidator.Validate(this);

            /// <summary>
            /// Validates, then copies the reference id and the name into a snapshot.
            /// </summary>
            public IDownloadRequestDependencyFieldAssociationSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestDependencyFieldAssociationSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestDependencyFieldAssociationSnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// Equal by ObjectId alone; two associations naming the same field under different ids
            /// are not equal.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencyFieldAssociation);

            public bool Equals(IDownloadRequestDependencyFieldAssociation obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencyFieldAssociation)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(DependencyFieldReference)}={DependencyFieldReference}," +
                $"FieldName={FieldName}]";
        }

        /// <summary>
        /// Read-only field association with the same two values; it has no children to convert.
        /// </summary>
        private sealed class DownloadRequestDependencyFieldAssociationSnapshotImpl : BaseDownloadRequestObjectSnapshot, IDownloadRequestDependencyFieldAssociationSnapshot
        {
            internal DownloadRequestDependencyFieldAssociationSnapshotImpl(IDownloadRequestDependencyFieldAssociation obj) : base(obj)
            {
                DependencyFieldReference = obj.DependencyFieldReference;
                FieldName = obj.FieldName;
            }

            public Guid DependencyFieldReference { get; }

            public string FieldName { get; }

            /// <summary>
            /// Each call builds a new mutable field association; the name passes through the
            /// upper-casing setter again.
            /// </summary>
            public IDownloadRequestDependencyFieldAssociation ToMutableObject() => new DownloadRequestDependencyFieldAssociationImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestDependencyFieldAssociation mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencyFieldAssociationSnapshot);

            public bool Equals(IDownloadRequestDependencyFieldAssociationSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencyFieldAssociationSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(DependencyFieldReference)}={DependencyFieldReference}," +
                $"FieldName={FieldName}]";
        }

        #endregion

        #region Dependency transformations

        /// <summary>
        /// Transformation with no settings of its own. TransformationType reports Identity, and a
        /// new dependency field starts with one of these.
        /// </summary>
        private sealed class DownloadRequestDependencyIdentityTransformationImpl : BaseDownloadRequestDependencyTransformation, IDownloadRequestDependencyIdentityTransformation
        {
            public DownloadRequestDependencyIdentityTransformationImpl(Guid objectId) : base(objectId)
            {
            }

            internal DownloadRequestDependencyIdentityTransformationImpl(IDownloadRequestDependencyIdentityTransformationSnapshot snapshot) : base(snapshot)
            {
            }

            /// <summary>
            /// The type is fixed per class, so code holding the base transformation type can tell
            /// identity from substring without a type test.
            /// </summary>
            public override EDependencyTransformationType TransformationType => EDependencyTransformationType.Identity;

            public override void Validate() => DownloadRequestDependencyIdentityTransformationValidator.Validate(this);

            /// <summary>
            /// Validates, then builds a snapshot that carries only the inherited members.
            /// </summary>
            public IDownloadRequestDependencyIdentityTransformationSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestDependencyIdentityTransformationSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public override void ToImmutable(out IDownloadRequestDependencyTransformationSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestDependencyIdentityTransformationSnapshot immutable) => immutable = ToImmutable();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencyIdentityTransformation);

            public bool Equals(IDownloadRequestDependencyIdentityTransformation obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencyIdentityTransformation)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(TransformationType)}={TransformationType}]";
        }

        /// <summary>
        /// Read-only identity transformation; it copies nothing beyond what base(obj) takes.
        /// </summary>
        private sealed class DownloadRequestDependencyIdentityTransformationSnapshotImpl : BaseDownloadRequestDependencyTransformationSnapshot, IDownloadRequestDependencyIdentityTransformationSnapshot
        {
            internal DownloadRequestDependencyIdentityTransformationSnapshotImpl(IDownloadRequestDependencyIdentityTransformation obj) : base(obj)
            {
            }

            public override EDependencyTransformationType TransformationType => EDependencyTransformationType.Identity;

            /// <summary>
            /// Each call builds a new mutable identity transformation from this snapshot.
            /// </summary>
            public IDownloadRequestDependencyIdentityTransformation ToMutableObject() => new DownloadRequestDependencyIdentityTransformationImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public override void ToMutableObject(out IDownloadRequestDependencyTransformation mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestDependencyIdentityTransformation mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencyIdentityTransformationSnapshot);

            public bool Equals(IDownloadRequestDependencyIdentityTransformationSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencyIdentityTransformationSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(TransformationType)}={TransformationType}]";
        }

        /// <summary>
        /// Transformation with a Start and a Length. A new one starts with Start 0 and Length 1,
        /// and the allowed ranges of both are left to the substring validator that Validate runs.
        /// </summary>
        private sealed class DownloadRequestDependencySubstringTransformationImpl : BaseDownloadRequestDependencyTransformation, IDownloadRequestDependencySubstringTransformation
        {
            public DownloadRequestDependencySubstringTransformationImpl(Guid objectId) : base(objectId)
            {
                Start = 0;
                Length = 1;
            }

            /// <summary>
            /// Copies Start and Length from the snapshot; no check runs here, only on the next
            /// ToImmutable.
            /// </summary>
            internal DownloadRequestDependencySubstringTransformationImpl(IDownloadRequestDependencySubstringTransformationSnapshot snapshot) : base(snapshot)
            {
                Start = snapshot.Start;
                Length = snapshot.Length;
            }

            /// <summary>
            /// Reports Substring, which lets holders of the base transformation type branch on it.
            /// </summary>
            public override EDependencyTransformationType TransformationType => EDependencyTransformationType.Substring;

            public int Start { get; set; }

            public int Length { get; set; }

            public override void Validate() => DownloadRequestDependencySubstringTransformationValidator.Validate(this);

            /// <summary>
            /// Validates first, so a snapshot only carries Start and Length values that passed the
            /// substring validator.
            /// </summary>
            public IDownloadRequestDependencySubstringTransformationSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestDependencySubstringTransformationSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public override void ToImmutable(out IDownloadRequestDependencyTransformationSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestDependencySubstringTransformationSnapshot immutable) => immutable = ToImmutable();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencySubstringTransformation);

            public bool Equals(IDownloadRequestDependencySubstringTransformation obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Shows Start and Length; for a new transformation they read Start=0 and Length=1.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencySubstringTransformation)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(TransformationType)}={TransformationType}," +
                $"{nameof(Start)}={Start}," +
                $"{nameof(Length)}={Length}]";
        }

        /// <summary>
        /// Read-only copy of Start and Length, with TransformationType again reporting Substring.
        /// </summary>
        private sealed class DownloadRequestDependencySubstringTransformationSnapshotImpl : BaseDownloadRequestDependencyTransformationSnapshot, IDownloadRequestDependencySubstringTransformationSnapshot
        {
            internal DownloadRequestDependencySubstringTransformationSnapshotImpl(IDownloadRequestDependencySubstringTransformation obj) : base(obj)
            {
                Start = obj.Start;
                Length = obj.Length;
            }

            public override EDependencyTransformationType TransformationType => EDependencyTransformationType.Substring;

            public int Start { get; }

            public int Length { get; }

            /// <summary>
            /// Each call builds a new mutable substring transformation with the same Start and
            /// Length.
            /// </summary>
            public IDownloadRequestDependencySubstringTransformation ToMutableObject() => new DownloadRequestDependencySubstringTransformationImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public override void ToMutableObject(out IDownloadRequestDependencyTransformation mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestDependencySubstringTransformation mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependencySubstringTransformationSnapshot);

            public bool Equals(IDownloadRequestDependencySubstringTransformationSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestDependencySubstringTransformationSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(TransformationType)}={TransformationType}," +
                $"{nameof(Start)}={Start}," +
                $"{nameof(Length)}={Length}]";
        }

        #endregion

        #region Dependent table dependency settings

        /// <summary>
        /// Mutable settings that group a parent table, a dependency and a dependency association,
        /// all held as snapshots rather than as mutable objects.
        /// </summary>
        private sealed class DownloadRequestDependentTableDependencySettingsImpl : BaseDownloadRequestObject, IDownloadRequestDependentTableDependencySettings
        {
            /// <summary>
            /// Draws a new Guid for each instance, so settings made this way do not share an id.
            /// </summary>
            public DownloadRequestDependentTableDependencySettingsImpl() : base(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies the snapshot references as they are, without conversion, so the mutable
            /// settings and the snapshot point at the same snapshot objects.
            /// </summary>
            internal DownloadRequestDependentTableDependencySettingsImpl(IDownloadRequestDependentTableDependencySettingsSnapshot snapshot) : base(snapshot)
            {
                ParentTable = snapshot.ParentTable;
                Dependency = snapshot.Dependency;
                DependencyAssociation = snapshot.DependencyAssociation;
            }

            public IDownloadRequestTableSnapshot ParentTable { get; set; }

            public IDownloadRequestDependencySnapshot Dependency { get; set; }

            public IDownloadRequestDependencyAssociationSnapshot DependencyAssociation { get; set; }

            /// <summary>
            /// Because this does nothing, null ParentTable, Dependency or DependencyAssociation
            /// values pass into the snapshot unchanged.
            /// </summary>
            public override void Validate()
            {
                // holds only snapshots, which were validated when they were made
            }

            /// <summary>
            /// Builds a snapshot that shares the same three snapshot references.
            /// </summary>
            public IDownloadRequestDependentTableDependencySettingsSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestDependentTableDependencySettingsSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestDependentTableDependencySettingsSnapshot immutable) => immutable = ToImmutable();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependentTableDependencySettings);

            public bool Equals(IDownloadRequestDependentTableDependencySettings obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Embeds the ToString output of each referenced snapshot, and a null reference prints
            /// as empty.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestDependentTableDependencySettings)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(ParentTable)}={ParentTable}," +
                $"{nameof(Dependency)}={Dependency}," +
                $"{nameof(DependencyAssociation)}={DependencyAssociation}]";
        }

        /// <summary>
        /// Read-only settings. Unlike the other snapshots here, it converts nothing, because its
        /// members are snapshots already.
        /// </summary>
        private sealed class DownloadRequestDependentTableDependencySettingsSnapshotImpl : BaseDownloadRequestObjectSnapshot, IDownloadRequestDependentTableDependencySettingsSnapshot
        {
            internal DownloadRequestDependentTableDependencySettingsSnapshotImpl(IDownloadRequestDependentTableDependencySettings obj) : base(obj)
            {
                ParentTable = obj.ParentTable;
                Dependency = obj.Dependency;
                DependencyAssociation = obj.DependencyAssociation;
            }

            public IDownloadRequestTableSnapshot ParentTable { get; }

            public IDownloadRequestDependencySnapshot Dependency { get; }

            public IDownloadRequestDependencyAssociationSnapshot DependencyAssociation { get; }

            /// <summary>
            /// The mutable copy again shares the three snapshot references rather than converting
            /// them.
            /// </summary>
            public IDownloadRequestDependentTableDependencySettings ToMutableObject() => new DownloadRequestDependentTableDependencySettingsImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestDependentTableDependencySettings mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDependentTableDependencySettingsSnapshot);

            public bool Equals(IDownloadRequestDependentTableDependencySettingsSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestDependentTableDependencySettingsSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(ParentTable)}={ParentTable}," +
                $"{nameof(Dependency)}={Dependency}," +
                $"{nameof(DependencyAssociation)}={DependencyAssociation}]";
        }

        #endregion
    }
}
