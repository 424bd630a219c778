/*
 * Defines the mutable and snapshot forms of a string range filter, the mutable download request
 * table, and the equality and text members of the string-not-empty filter snapshot. A mutable
 * object becomes a snapshot through ToImmutable, which runs Validate before building the snapshot
 * from its current state. A snapshot becomes mutable again through ToMutableObject, which builds a
 * new mutable object from that snapshot. In every class here, equality and hash codes depend on
 * ObjectId alone. GetObjectByObjectId checks the object itself, then its children in a fixed
 * order, and returns the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Data;
using fentaVel.Common.Models.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest.Collections;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base;
using fentaVel.Common.Models.DownloadRequest.Validators;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Base;
using fentaVel.Common.Models.PackageDataStructures.Collections;

namespace fentaVel.Common.Models.DownloadRequest
{
    public static partial class DownloadRequestFactory
    {
        private sealed partial class DownloadRequestStringNotEmptyFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot,
                                                                                       IDownloadRequestStringNotEmptyFilterSnapshot
        {
            /// <summary>
            /// Forwards to the parameterless ToMutableObject, so the filter-level out overload
            /// returns the same kind of new mutable object as the typed call.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestFilter mutableObject) =>
                mutableObject = this.ToMutableObject();

            /// <summary>
            /// An argument that does not implement the snapshot interface becomes null through the
            /// as cast, and the typed overload then returns false.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && this.Equals(obj as IDownloadRequestStringNotEmptyFilterSnapshot);

            /// <summary>
            /// Identity is ObjectId alone, so two snapshots with the same id count as equal even
            /// when their Name, Scope or other settings differ.
            /// </summary>
            public bool Equals(IDownloadRequestStringNotEmptyFilterSnapshot obj) =>
                (obj != null) && this.ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Hashes the same ObjectId that Equals compares, which keeps equal snapshots in the
            /// same hash bucket.
            /// </summary>
            public override int GetHashCode() => this.ObjectId.GetHashCode();

            /// <summary>
            /// Prints the settings but no filter values, so the output is a short diagnostic rather
            /// than a full dump.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestStringNotEmptyFilterSnapshot)}[" +
                $"{nameof(this.ObjectId)}={this.ObjectId}," +
                $"{nameof(this.FilterType)}={this.FilterType}," +
                $"Name={this.Name}," +
                $"{nameof(this.DataType)}={this.DataType}," +
                $"{nameof(this.Scope)}={this.Scope}," +
                $"{nameof(this.IsRequired)}={this.IsRequired}]";
        }

        /// <summary>
        /// Mutable string range filter whose data type, scope, required flag and clause are fixed
        /// once constructed; only Name and the value list can change afterwards.
        /// </summary>
        private sealed class DownloadRequestStringRangeFixFilterImpl : BaseDownloadRequestObject,
                                                                       IDownloadRequestStringRangeFixFilter
        {
            /// <summary>
            /// A new filter starts as String, Global, required and Between, with Name null and no
            /// values; these getters have no setters, so the defaults hold for the object's
            /// lifetime.
            /// </summary>
            public DownloadRequestStringRangeFixFilterImpl(Guid objectId)
                : base(objectId)
            {
                this.DataType = EFieldDataType.String;
                this.Scope = EFilterScope.Global;
                this.IsRequired = true;
                this.FilterClause = EFilterClause.Between;
            }

            /// <summary>
            /// Rebuilds from a snapshot by taking every fixed setting from it instead of the
            /// defaults, then adds the snapshot's immutable tuples to the value collection after
            /// converting them with AsMutableList.
            /// </summary>
            internal DownloadRequestStringRangeFixFilterImpl(IDownloadRequestStringRangeFixFilterSnapshot snapshot)
                : base(snapshot)
            {
                this.Name = snapshot.Name;
                this.DataType = snapshot.DataType;
                this.Scope = snapshot.Scope;
                this.IsRequired = snapshot.IsRequired;
                this.FilterClause = snapshot.FilterClause;
                this.FilterValues.Add(snapshot.Values.AsMutableList());
            }

            public string Name { get; set; }

            public EFieldDataType DataType { get; }

            public EFilterScope Scope { get; }

            public bool IsRequired { get; }

            public EFilterType FilterType => EFilterType.StringRangeFix;

            public EFilterClause FilterClause { get; }

            /// <summary>
            /// The backing collection is private, so callers read values through the read-only
            /// Values view and change them only through the Add, Remove, InsertAt and Clear methods
            /// below.
            /// </summary>
            private StringRangeFilterValuesCollection FilterValues { get; } = new StringRangeFilterValuesCollection();
            public ReadOnlyCollection<MutableTuple<string>> Values => this.FilterValues.Values;

            /// <summary>
            /// Search order is this filter first, then each value tuple in list order; the first
            /// non-null hit is returned, and null means no object in this subtree has the id.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (this.ObjectId.Equals(objectId))
                    return this;

                foreach (MutableTuple<string> v in this.Values)
                {
                    IObject io;
                    if ((io = v.GetObjectByObjectId(objectId)) != null)
                        return io;
                }

                return null;
            }

            /// <summary>
            /// Each mutator passes straight to StringRangeFilterValuesCollection, so its handling
            /// of duplicates, bad indexes and the Stable variants is whatever that collection does.
            /// </summary>
            public void Add(MutableTuple<string> value) => this.FilterValues.Add(value);

            public void Add(IList<MutableTuple<string>> values) => this.FilterValues.Add(values);

            public void AddStable(MutableTuple<string> value) => this.FilterValues.AddStable(value);

            public void AddStable(IList<MutableTuple<string>> values) => this.FilterValues.AddStable(values);

            public void InsertAt(int index, MutableTuple<string> value) => this.FilterValues.InsertAt(index, value);

            public void Remove(MutableTuple<string> value) => this.FilterValues.Remove(value);

            public void Remove(IList<MutableTuple<string>> values) => this.FilterValues.Remove(values);

            public void RemoveAt(int index) => this.FilterValues.RemoveAt(index);

            public void Clear() => this.FilterValues.Clear();

            /// <summary>
            /// Validation lives in DownloadRequestStringRangeFixFilterValidator; ToImmutable calls
            /// it, so the validator's rules decide which filters can become snapshots.
            /// </summary>
            public override void Validate() => DownloadRequestStringRangeFixFilterValidator.Validate(this);

            /// <summary>
            /// Validate runs first, so a snapshot is built only after validation returns normally.
            /// </summary>
            public IDownloadRequestStringRangeFixFilterSnapshot ToImmutable()
            {
                this.Validate();
                return new DownloadRequestStringRangeFixFilterSnapshotImpl(this);
            }

            #region IContraVarianceConvertibleMutable<T> Members

            /// <summary>
            /// Each out overload serves one interface level and forwards to ToImmutable, so every
            /// level gets a freshly validated snapshot of the same type.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = this.ToImmutable();

            #endregion IContraVarianceConvertibleMutable<T> Members

            #region IContraVarianceConvertibleMutable<T> Members

            public void ToImmutable(out IDownloadRequestFilterSnapshot immutable) => immutable = this.ToImmutable();

            #endregion IContraVarianceConvertibleMutable<T> Members

            #region IContraVarianceConvertibleMutable<T> Members

            public void ToImmutable(out IDownloadRequestFixRangeFilterSnapshot immutable) => immutable = this.ToImmutable();

            #endregion IContraVarianceConvertibleMutable<T> Members

            #region IContraVarianceConvertibleMutable<T> Members

            public void ToImmutable(out IDownloadRequestStringRangeFixFilterSnapshot immutable) =>
                immutable = this.ToImmutable();

            #endregion IContraVarianceConvertibleMutable<T> Members

            /// <summary>
            /// A non-matching type becomes null through the as cast, which makes the comparison
            /// false.
            /// </summary>
            public override bool Equals(object obj) =>
                (obj != null) && this.Equals(obj as IDownloadRequestStringRangeFixFilter);

            /// <summary>
            /// Only ObjectId is compared; values and settings play no part in equality.
            /// </summary>
            public bool Equals(IDownloadRequestStringRangeFixFilter obj) =>
                (obj != null) && this.ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => this.ObjectId.GetHashCode();

            /// <summary>
            /// Values are reported as a count, not their contents, so two filters with different
            /// ranges can print the same text.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestStringRangeFixFilter)}[" +
                $"{nameof(this.ObjectId)}={this.ObjectId}," +
                $"{nameof(this.FilterType)}={this.FilterType}," +
                $"{nameof(this.DataType)}={this.DataType}," +
                $"Name={this.Name}," +
                $"{nameof(this.FilterClause)}={this.FilterClause}," +
                $"{nameof(this.Scope)}={this.Scope}," +
                $"{nameof(this.IsRequired)}={this.IsRequired}," +
                $"{nameof(this.Values)}={this.Values.Count}]";
        }

        /// <summary>
        /// Snapshot of a string range filter; the clause and values are captured in the constructor
        /// and exposed through get-only properties.
        /// </summary>
        private sealed class DownloadRequestStringRangeFixFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot,
                                                                               IDownloadRequestStringRangeFixFilterSnapshot
        {
            /// <summary>
            /// The base constructor takes the shared settings from obj; the values are then
            /// converted with AsImmutableList and wrapped in a ReadOnlyCollection, so callers
            /// cannot add to or remove from the list.
            /// </summary>
            internal DownloadRequestStringRangeFixFilterSnapshotImpl(IDownloadRequestStringRangeFixFilter obj)
                : base(obj)
            {
                this.FilterClause = obj.FilterClause;
                this.Values = new ReadOnlyCollection<ImmutableTuple<string>>(obj.Values.AsImmutableList());
            }

            public EFilterClause FilterClause { get; }

            public ReadOnlyCollection<ImmutableTuple<string>> Values { get; }

            public override EFilterType FilterType => EFilterType.StringRangeFix;

            /// <summary>
            /// Same search order as the mutable filter: this snapshot, then each value tuple in
            /// order, returning the first non-null hit or null.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (this.ObjectId.Equals(objectId))
                    return this;

                foreach (ImmutableTuple<string> v in this.Values)
                {
                    IImmutableObject io;
                    if ((io = v.GetObjectByObjectId(objectId)) != null)
                        return io;
                }

                return null;
            }

            #region IConvertibleImmutable<T> Members

            /// <summary>
            /// Each call constructs a new mutable filter from this snapshot, so repeated calls
            /// return distinct objects that share the ObjectId.
            /// </summary>
            public IDownloadRequestStringRangeFixFilter ToMutableObject() =>
                new DownloadRequestStringRangeFixFilterImpl(this);

            #endregion IConvertibleImmutable<T> Members

            #region IConvertibleImmutable<T> Members

            /// <summary>
            /// The out overloads for each interface level forward to the typed ToMutableObject, so
            /// each one returns a new DownloadRequestStringRangeFixFilterImpl.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestObject mutableObject) =>
                mutableObject = this.ToMutableObject();

            #endregion IConvertibleImmutable<T> Members

            #region IConvertibleImmutable<T> Members

            public override void ToMutableObject(out IDownloadRequestFilter mutableObject) =>
                mutableObject = this.ToMutableObject();

            #endregion IConvertibleImmutable<T> Members

            #region IConvertibleImmutable<T> Members

            public void ToMutableObject(out IDownloadRequestFixRangeFilter mutableObject) =>
                mutableObject = this.ToMutableObject();

            #endregion IConvertibleImmutable<T> Members

            #region IConvertibleImmutable<T> Members

            public void ToMutableObject(out IDownloadRequestStringRangeFixFilter mutableObject) =>
                mutableObject = this.ToMutableObject();

            #endregion IConvertibleImmutable<T> Members

            /// <summary>
            /// Type mismatch and null both give false; otherwise the result comes from the ObjectId
            /// comparison below.
            /// </summary>
            public override bool Equals(object obj) =>
                (obj != null) && this.Equals(obj as IDownloadRequestStringRangeFixFilterSnapshot);

            public bool Equals(IDownloadRequestStringRangeFixFilterSnapshot obj) =>
                (obj != null) && this.ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => this.ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestStringRangeFixFilterSnapshot)}[" +
                $"{nameof(this.ObjectId)}={this.ObjectId}," +
                $"{nameof(this.FilterType)}={this.FilterType}," +
                $"{nameof(this.DataType)}={this.DataType}," +
                $"Name={this.Name}," +
                $"{nameof(this.FilterClause)}={this.FilterClause}," +
                $"{nameof(this.Scope)}={this.Scope}," +
                $"{nameof(this.IsRequired)}={this.IsRequired}," +
                $"{nameof(this.Values)}={this.Values.Count}]";
        }

        /// <summary>
        /// Mutable table that can be activated or deactivated; it owns three child collections:
        /// fields, dependencies and filter associations.
        /// </summary>
        private sealed class DownloadRequestTableImpl : BaseActivatableDownloadRequestObject, IDownloadRequestTable
        {
            /// <summary>
            /// Name and Alias are stored already upper-cased by their setters, so the fields never
            /// hold mixed case unless assigned here directly.
            /// </summary>
            private string _name;
            private string _alias;
            private bool _selectMaxFields;

            /// <summary>
            /// The child collections are private and exposed only as read-only views, so every
            /// change goes through this class's methods or the SelectMaxFields setter.
            /// </summary>
            private DownloadRequestFieldCollection FieldCollection { get; } = new DownloadRequestFieldCollection();

            private BaseDependencyCollection<IDownloadRequestDependency> DependencyCollection { get; } =
                new BaseDependencyCollection<IDownloadRequestDependency>();

            private BaseFilterAssociationCollection<IDownloadRequestFilterAssociation> FilterAssociationCollection { get; } =
                new BaseFilterAssociationCollection<IDownloadRequestFilterAssociation>();

            public DownloadRequestTableImpl(Guid objectId)
                : base(objectId)
            {
            }

            /// <summary>
            /// Assigns through the property setters, so Name and Alias are upper-cased again, and
            /// the SelectMaxFields setter runs before the snapshot's fields, dependencies and
            /// associations are appended.
            /// </summary>
            internal DownloadRequestTableImpl(IDownloadRequestTableSnapshot snapshot)
                : base(snapshot)
            {
                this.Name = snapshot.Name;
                this.Alias = snapshot.Alias;
                this.SelectMaxFields = snapshot.SelectMaxFields;
                this.FieldCollection.Add(snapshot.Fields.AsMutableList());
                this.DependencyCollection.Add(snapshot.Dependencies.AsMutableList());
                this.FilterAssociationCollection.Add(snapshot.FilterAssociations.AsMutableList());
            }

            public string Name
            {
                get => this._name;
                // A null value stays null through the null-conditional call; otherwise, for
                // example, "Orders" is stored as "ORDERS" using invariant-culture rules.
                set => this._name = value?.ToUpperInvariant();
            }

            public string Alias
            {
                get => this._alias;
                set => this._alias = value?.ToUpperInvariant();
            }

            /// <summary>
            /// Switching on clears every field and leaves one placeholder field; switching off
            /// removes only placeholder fields and keeps the rest.
            /// </summary>
            public bool SelectMaxFields
            {
                get => this._selectMaxFields;
                set
                {
                    this._selectMaxFields = value;

                    if (this._selectMaxFields)
                    {
                        // Example: a table with three fields set to true ends with exactly one
                        // field, named SELECT_MAX_FIELDS_DUMMY.
                        this.FieldCollection.Clear();
                        this.FieldCollection.Add(new DownloadRequestFieldImpl { FieldName = "SELECT_MAX_FIELDS_DUMMY" });
                    }
                    else
                    {
                        // Walks from the last index down so that RemoveAt shifts only entries
                        // already visited; with fields at 0, 1 and 2, removing index 2 leaves 0
                        // and 1 in place.
                        for (int i = this.FieldCollection.Values.Count - 1; i >= 0; i--)
                        {
                            // string.Equals here is an ordinal, case-sensitive match on the
                            // placeholder name.
                            if (this.FieldCollection.Values[i].FieldName.Equals("SELECT_MAX_FIELDS_DUMMY"))
                                this.FieldCollection.RemoveAt(i);
                        }
                    }
                }
            }

            public ReadOnlyCollection<IDownloadRequestField> Fields => this.FieldCollection.Values;

            public ReadOnlyCollection<IDownloadRequestDependency> Dependencies => this.DependencyCollection.Values;

            public ReadOnlyCollection<IDownloadRequestFilterAssociation> FilterAssociations
                => this.FilterAssociationCollection.Values;

            /// <summary>
            /// Search order is this table, then fields, then dependencies, then filter
            /// associations; within each group the first non-null hit wins, and null means no match
            /// anywhere.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (this.ObjectId.Equals(objectId))
                    return this;

                IObject io;
                foreach (IDownloadRequestField field in this.Fields)
                {
                    if ((io = field.GetObjectByObjectId(objectId)) != null)
                        return io;
                }

                foreach (IDownloadRequestDependency dependency in this.Dependencies)
                {
                    if ((io = dependency.GetObjectByObjectId(objectId)) != null)
                        return io;
                }

                foreach (IDownloadRequestFilterAssociation association in this.FilterAssociations)
                {
                    if ((io = association.GetObjectByObjectId(objectId)) != null)
                        return io;
                }

                return null;
            }

            /// <summary>
            /// Prunes only dependencies: an inactive dependency is removed outright, and an active
            /// one is told to prune its own subtree; fields and filter associations are left as
            /// they are.
            /// </summary>
            public override void RemoveInactiveAndUnused()
            {
                // Runs backwards so that RemoveAt does not shift the indexes still to be visited.
                for (int i = this.Dependencies.Count - 1; i >= 0; i--)
                {
                    IDownloadRequestDependency dependency = this.Dependencies[i];

                    if (dependency.IsActive)
                        dependency.RemoveInactiveAndUnused();
                    else
                        this.DependencyCollection.RemoveAt(i); // Inactive
                }
            }

            /// <summary>
            /// These mutators forward to the collections; adding fields while SelectMaxFields is
            /// true puts them next to the placeholder without removing it.
            /// </summary>
            public void Add(IDownloadRequestField field) => this.FieldCollection.Add(field);

            public void Add(IList<IDownloadRequestField> fields) => this.FieldCollection.Add(fields);
            public void RemoveFieldAt(int i) => this.FieldCollection.RemoveAt(i);

            public void Add(IList<IDownloadRequestDependency> dependencies) => this.DependencyCollection.Add(dependencies);

            public void Add(IList<IDownloadRequestFilterAssociation> filterAssociations) =>
                this.FilterAssociationCollection.Add(filterAssociations);

            /// <summary>
            /// Validation is delegated to DownloadRequestTableValdiator, and ToImmutable relies on
            /// it before taking a snapshot.
            /// </summary>
            public override void Validate() => DownloadRequestTableValdiator.Validate(this);

            /// <summary>
            /// Validate runs first, so a table snapshot is built only after validation returns
            /// normally.
            /// </summary>
            public IDownloadRequestTableSnapshot ToImmutable()
            {
                this.Validate();
                return new DownloadRequestTableSnapshotImpl(this);
            }

            #region IContraVarianceConvertibleMutable<T> Members

            /// <summary>
            /// Each out overload, including the activatable one, forwards to ToImmutable and so
            /// validates before returning a table snapshot.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = this.ToImmutable();

            #region IActivatable Members

            public override void ToImmutable(out IActivatableDownloadRequestObjectSnapshot immutable) =>
                immutable = this.ToImmutable();

            #endregion IActivatable Members

            #region IContraVarianceConvertibleMutable<T> Members

            public void ToImmutable(out IDownloadRequestTableSnapshot immutable) => immutable = this.ToImmutable();

            #endregion IContraVarianceConvertibleMutable<T> Members

            #endregion IContraVarianceConvertibleMutable<T> Members

            /// <summary>
            /// A non-table argument becomes null through the as cast and compares unequal.
            /// </summary>
            public override bool Equals(object obj) =>
                (obj != null) && this.Equals(obj as IDownloadRequestTable);

            /// <summary>
            /// Tables are equal when their ObjectId matches; name, alias, activation state and
            /// children are ignored.
            /// </summary>
            public bool Equals(IDownloadRequestTable obj) =>
                (obj != null) && this.ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => this.ObjectId.GetHashCode();

            /// <summary>
            /// Child collections are reported only by count, which keeps the text short for tables
            /// with many fields.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestTable)}[" +
                $"{nameof(this.ObjectId)}={this.ObjectId}," +
                $"{nameof(this.IsActive)}={this.IsActive}," +
                $"Name={this.Name},Alias={this.Alias}," +
                $"{nameof(this.SelectMaxFields)}={this.SelectMaxFields}," +
                $"{nameof(this.Fields)}={this.Fields.Count}," +
                $"{nameof(this.Dependencies)}={this.Dependencies.Count}," +
                $"{nameof(this.FilterAssociations)}={this.FilterAssociations.Count}]";
        }
    }
}
