/*
 * Defines the mutable and snapshot forms of three string filter kinds used in a download request:
 * an empty-string check, a not-empty check, and a fixed-value filter that carries a clause and a
 * list of values. Each mutable object becomes a snapshot through ToImmutable, which first calls
 * that kind's validator, so a snapshot is only built after validation has run. Each snapshot
 * becomes a new mutable object through ToMutableObject, which does not validate. The out-parameter
 * overloads let a caller holding a broader interface get a result typed to it, and each one
 * forwards to the strongly typed method. Every mutable class, and the empty and fixed snapshots,
 * compares and hashes by ObjectId alone.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Collections;
using fentaVel.Common.Models.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base;
using fentaVel.Common.Models.DownloadRequest.Validators;
using System;
namespace fentaVel.Common.Models.DownloadRequest {
    public static partial class DownloadRequestFactory {
        private sealed partial class DownloadRequestStringEmptyFilterImpl : BaseDownloadRequestObject, IDownloadRequestStringEmptyFilter {
            /// <summary>
            /// All state comes from the snapshot. The snapshot is handed to the base constructor
            /// before the four fields are copied.
            /// </summary>
            internal DownloadRequestStringEmptyFilterImpl(IDownloadRequestStringEmptyFilterSnapshot snapshot) : base(snapshot) {
                this.Name = snapshot.Name;
                this.DataType = snapshot.DataType;
                this.Scope = snapshot.Scope;
                this.IsRequired = snapshot.IsRequired;
            }
            /// <summary>
            /// Name is the only settable member of this class; DataType, Scope and IsRequired stay
            /// fixed once the constructor has run.
            /// </summary>
            public string Name {
                get;
                set;
            }
            public EFieldDataType DataType {
                get;
            }
            public EFilterScope Scope {
                get;
            }
            public bool IsRequired {
                get;
            }
            /// <summary>
            /// Computed rather than stored, so every instance reports StringEmpty no matter what
            /// the snapshot held.
            /// </summary>
            public EFilterType FilterType => EFilterType.StringEmpty;
            public override void Validate() => DownloadRequestStringEmptyFilterValidator.Validate(this);
            /// <summary>
            /// Validation runs before the snapshot is built. If the validator throws, no snapshot
            /// is created and the caller gets the exception.
            /// </summary>
            public IDownloadRequestStringEmptyFilterSnapshot ToImmutable() {
                Validate();
                return new DownloadRequestStringEmptyFilterSnapshotImpl(this);
            }
            /// <summary>
            /// This overload and the two below all go through ToImmutable(), so none of them can
            /// skip validation.
            /// </summary>
            public void ToImmutable(out IDownloadRequestFilterSnapshot immutable) {
                immutable = ToImmutable();
            }
            public void ToImmutable(out IDownloadRequestStringEmptyFilterSnapshot immutable) {
                immutable = ToImmutable();
            }
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) {
                immutable = ToImmutable();
            }
            /// <summary>
            /// The as-cast gives null for any object that does not implement this interface, and
            /// Equals then returns false instead of throwing.
            /// </summary>
            public override bool Equals(object obj) => obj != null && this.Equals(obj as IDownloadRequestStringEmptyFilter);
            public bool Equals(IDownloadRequestStringEmptyFilter obj) {
                if (obj != null) {
                    return this.ObjectId.Equals(obj.ObjectId);
                }
                return false;
            }
            /// <summary>
            /// Hashing on ObjectId matches Equals. Changing Name leaves the hash unchanged, so an
            /// instance can be edited while it sits in a hash-based collection.
            /// </summary>
            public override int GetHashCode() => this.ObjectId.GetHashCode();
            /// <summary>
            /// Produces text such as
            /// "IDownloadRequestStringEmptyFilter[ObjectId=…,FilterType=StringEmpty,DataType=…,Name=x,Scope=…,IsRequired=True]".
            /// A null Name is concatenated as an empty string.
            /// </summary>
            public override string ToString() => "IDownloadRequestStringEmptyFilter[" + string.Format("{0}={1},", new object[] { "ObjectId", this.ObjectId }) + string.Format("{0}={1},", new object[] { "FilterType", this.FilterType }) + string.Format("{0}={1},", new object[] { "DataType", this.DataType }) + "Name=" + this.Name + "," + string.Format("{0}={1},", new object[] { "Scope", this.Scope }) + string.Format("{0}={1}", new object[] { "IsRequired", this.IsRequired }) + "]";
        }
        /// <summary>
        /// Name, DataType, Scope and IsRequired are not declared here, so they come from
        /// BaseDownloadRequestFilterSnapshot. This class only fixes the filter type and adds the
        /// conversion back to mutable form.
        /// </summary>
        private sealed class DownloadRequestStringEmptyFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot, IDownloadRequestStringEmptyFilterSnapshot {
            internal DownloadRequestStringEmptyFilterSnapshotImpl(IDownloadRequestStringEmptyFilter obj) : base(obj) {
            }
            public override EFilterType FilterType => EFilterType.StringEmpty;
            /// <summary>
            /// Returns a new mutable object on every call, so edits to it do not affect this
            /// snapshot or earlier copies.
            /// </summary>
            public IDownloadRequestStringEmptyFilter ToMutableObject() {
                return new DownloadRequestStringEmptyFilterImpl(this);
            }
            public void ToMutableObject(out IDownloadRequestStringEmptyFilter mutableObject) {
                mutableObject = ToMutableObject();
            }
            /// <summary>
            /// Lets code holding the snapshot through the general object or filter interface get a
            /// mutable object of the matching broad type.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestObject mutableObject) {
                mutableObject = ToMutableObject();
            }
            public override void ToMutableObject(out IDownloadRequestFilter mutableObject) {
                mutableObject = ToMutableObject();
            }
            /// <summary>
            /// Two snapshots are equal when their ObjectIds match; the other fields are not
            /// compared.
            /// </summary>
            public override bool Equals(object obj) => obj != null && this.Equals(obj as IDownloadRequestStringEmptyFilterSnapshot);
            public bool Equals(IDownloadRequestStringEmptyFilterSnapshot obj) {
                if (obj != null) {
                    return this.ObjectId.Equals(obj.ObjectId);
                }
                return false;
            }
            public override int GetHashCode() => this.ObjectId.GetHashCode();
            /// <summary>
            /// Mirrors the mutable ToString with a different prefix, so the log text shows which
            /// form was printed.
            /// </summary>
            public override string ToString() => "IDownloadRequestStringEmptyFilterSnapshot[" + string.Format("{0}={1},", new object[] { "ObjectId", this.ObjectId }) + string.Format("{0}={1},", new object[] { "FilterType", this.FilterType }) + string.Format("{0}={1},", new object[] { "DataType", this.DataType }) + "Name=" + this.Name + "," + string.Format("{0}={1},", new object[] { "Scope", this.Scope }) + string.Format("{0}={1}", new object[] { "IsRequired", this.IsRequired }) + "]";
        }
        /// <summary>
        /// Extends the simple filters with a clause and an ordered list of string values. All value
        /// edits go through the private FilterValues collection.
        /// </summary>
        private sealed class DownloadRequestStringFixFilterImpl : BaseDownloadRequestObject, IDownloadRequestStringFixFilter {
            /// <summary>
            /// The collection is created per instance, so each mutable filter owns its own list.
            /// Values exposes it only as a read-only view.
            /// </summary>
            private StringFilterValuesCollection FilterValues { get; } = new StringFilterValuesCollection();
            /// <summary>
            /// A new filter built from just an id is a global, required string filter. Name stays
            /// null and FilterClause keeps its default enum value until the caller sets them.
            /// </summary>
            public DownloadRequestStringFixFilterImpl(Guid objectId) : base(objectId) {
                this.Scope = EFilterScope.Global;
                this.DataType = EFieldDataType.String;
                this.IsRequired = true;
            }
            /// <summary>
            /// Copies scalar fields from the snapshot and then loads its values into this
            /// instance's own collection.
            /// </summary>
            internal DownloadRequestStringFixFilterImpl(IDownloadRequestStringFixFilterSnapshot snapshot) : base(snapshot) {
                this.Name = snapshot.Name;
                this.DataType = snapshot.DataType;
                this.Scope = snapshot.Scope;
                this.IsRequired = snapshot.IsRequired;
                this.FilterClause = snapshot.FilterClause;
                // snapshot.Values is a ReadOnlyCollection, which implements IList<string>, so this
                // call resolves to the list overload of Add.
                this.FilterValues.Add(snapshot.Values);
            }
            public string Name {
                get;
                set;
            }
            public EFieldDataType DataType {
                get;
            }
            public EFilterScope Scope {
                get;
            }
            public bool IsRequired {
                get;
            }
            public EFilterType FilterType => EFilterType.StringFix;
            public EFilterClause FilterClause {
                get;
                set;
            }
            /// <summary>
            /// Read-only view over the collection. Callers must change values through the Add,
            /// Remove and Clear members below.
            /// </summary>
            public ReadOnlyCollection<string> Values => FilterValues.Values;
            /// <summary>
            /// These members pass straight through to FilterValues, so any rule about duplicates,
            /// ordering or bad indexes is enforced there and not here.
            /// </summary>
            public void Add(string value) {
                FilterValues.Add(value);
            }
            public void Add(IList<string> values) {
                FilterValues.Add(values);
            }
            public void AddStable(string value) {
                FilterValues.AddStable(value);
            }
            public void AddStable(IList<string> values) {
                FilterValues.AddStable(values);
            }
            /// <summary>
            /// An index outside the collection's range is handled by FilterValues.InsertAt, since
            /// no check is made here.
            /// </summary>
            public void InsertAt(int index, string value) {
                FilterValues.InsertAt(index, value);
            }
            public void Remove(string value) {
                FilterValues.Remove(value);
            }
            public void Remove(IList<string> values) {
                FilterValues.Remove(values);
            }
            public void RemoveAt(int index) {
                FilterValues.RemoveAt(index);
            }
            public void Clear() {
                FilterValues.Clear();
            }
            /// <summary>
            /// The fixed-filter validator receives the whole object, including Values and
            /// FilterClause.
            /// </summary>
            public override void Validate() => DownloadRequestStringFixFilterValidator.Validate(this);
            /// <summary>
            /// Every ToImmutable overload below forwards here, so validation runs whichever
            /// interface the caller uses.
            /// </summary>
            public IDownloadRequestStringFixFilterSnapshot ToImmutable() {
                Validate();
                return new DownloadRequestStringFixFilterSnapshotImpl(this);
            }
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) {
                immutable = ToImmutable();
            }
            public void ToImmutable(out IDownloadRequestFilterSnapshot immutable) {
                immutable = ToImmutable();
            }
            public void ToImmutable(out IDownloadRequestFixFilterSnapshot immutable) {
                immutable = ToImmutable();
            }
            public void ToImmutable(out IDownloadRequestStringFixFilterSnapshot immutable) {
                immutable = ToImmutable();
            }
            /// <summary>
            /// Equality ignores Values and FilterClause, so two filters with the same ObjectId are
            /// equal even if their value lists differ.
            /// </summary>
            public override bool Equals(object obj) => obj != null && this.Equals(obj as IDownloadRequestStringFixFilter);
            public bool Equals(IDownloadRequestStringFixFilter obj) {
                if (obj != null) {
                    return this.ObjectId.Equals(obj.ObjectId);
                }
                return false;
            }
            public override int GetHashCode() => this.ObjectId.GetHashCode();
            /// <summary>
            /// Values appears as a count, not its contents. A filter holding three values ends with
            /// "Values=3]".
            /// </summary>
            public override string ToString() => "IDownloadRequestStringFixFilter[" + string.Format("{0}={1},", new object[] { "ObjectId", this.ObjectId }) + string.Format("{0}={1},", new object[] { "FilterType", this.FilterType }) + string.Format("{0}={1},", new object[] { "DataType", this.DataType }) + "Name=" + this.Name + "," + string.Format("{0}={1},", new object[] { "FilterClause", this.FilterClause }) + string.Format("{0}={1},", new object[] { "Scope", this.Scope }) + string.Format("{0}={1},", new object[] { "IsRequired", this.IsRequired }) + string.Format("{0}={1}", new object[] { "Values", this.Values.Count }) + "]";
        }
        /// <summary>
        /// Immutable form of the fixed filter. The base class supplies the shared filter fields,
        /// and this class adds the clause and values.
        /// </summary>
        private sealed class DownloadRequestStringFixFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot, IDownloadRequestStringFixFilterSnapshot {
            internal DownloadRequestStringFixFilterSnapshotImpl(IDownloadRequestStringFixFilter obj) : base(obj) {
                this.FilterClause = obj.FilterClause;
                // Wraps the mutable object's Values in a new ReadOnlyCollection, so the snapshot
                // exposes its values only as a read-only list.
                this.Values = new ReadOnlyCollection<string>(obj.Values);
            }
            public EFilterClause FilterClause {
                get;
            }
            public ReadOnlyCollection<string> Values {
                get;
            }
            public override EFilterType FilterType => EFilterType.StringFix;
            /// <summary>
            /// Creates a fresh mutable filter through the snapshot constructor, which refills a new
            /// FilterValues collection from Values.
            /// </summary>
            public IDownloadRequestStringFixFilter ToMutableObject() {
                return new DownloadRequestStringFixFilterImpl(this);
            }
            public override void ToMutableObject(out IDownloadRequestObject mutableObject) {
                mutableObject = ToMutableObject();
            }
            public override void ToMutableObject(out IDownloadRequestFilter mutableObject) {
                mutableObject = ToMutableObject();
            }
            public void ToMutableObject(out IDownloadRequestFixFilter mutableObject) {
                mutableObject = ToMutableObject();
            }
            public void ToMutableObject(out IDownloadRequestStringFixFilter mutableObject) {
                mutableObject = ToMutableObject();
            }
            /// <summary>
            /// Compares only ObjectId, like the mutable form, so a snapshot taken before and after
            /// a value change counts as equal.
            /// </summary>
            public override bool Equals(object obj) => obj != null && this.Equals(obj as IDownloadRequestStringFixFilterSnapshot);
            public bool Equals(IDownloadRequestStringFixFilterSnapshot obj) {
                if (obj != null) {
                    return this.ObjectId.Equals(obj.ObjectId);
                }
                return false;
            }
            public override int GetHashCode() => this.ObjectId.GetHashCode();
            /// <summary>
            /// Same layout as the mutable ToString, prefixed with the snapshot interface name. It
            /// also prints the value count rather than the values.
            /// </summary>
            public override string ToString() => "IDownloadRequestStringFixFilterSnapshot[" + string.Format("{0}={1},", new object[] { "ObjectId", this.ObjectId }) + string.Format("{0}={1},", new object[] { "FilterType", this.FilterType }) + string.Format("{0}={1},", new object[] { "DataType", this.DataType }) + "Name=" + this.Name + "," + string.Format("{0}={1},", new object[] { "FilterClause", this.FilterClause }) + string.Format("{0}={1},", new object[] { "Scope", this.Scope }) + string.Format("{0}={1},", new object[] { "IsRequired", this.IsRequired }) + string.Format("{0}={1}", new object[] { "Values", this.Values.Count }) + "]";
        }
        /// <summary>
        /// Same shape as the empty-string filter, but its FilterType is StringNotEmpty and it has
        /// an id-based constructor.
        /// </summary>
        private sealed class DownloadRequestStringNotEmptyFilterImpl : BaseDownloadRequestObject, IDownloadRequestStringNotEmptyFilter {
            /// <summary>
            /// Fresh instances default to a global, required string filter with a null Name.
            /// </summary>
            public DownloadRequestStringNotEmptyFilterImpl(Guid objectId) : base(objectId) {
                this.DataType = EFieldDataType.String;
                this.Scope = EFilterScope.Global;
                this.IsRequired = true;
            }
            /// <summary>
            /// Rebuilds a mutable filter from a snapshot, copying Name and the three fixed fields
            /// after the base constructor receives the snapshot.
            /// </summary>
            internal DownloadRequestStringNotEmptyFilterImpl(IDownloadRequestStringNotEmptyFilterSnapshot snapshot) : base(snapshot) {
                this.Name = snapshot.Name;
                this.DataType = snapshot.DataType;
                this.Scope = snapshot.Scope;
                this.IsRequired = snapshot.IsRequired;
            }
            public string Name {
                get;
                set;
            }
            public EFieldDataType DataType {
                get;
            }
            public EFilterScope Scope {
                get;
            }
            public bool IsRequired {
                get;
            }
            public EFilterType FilterType => EFilterType.StringNotEmpty;
            /// <summary>
            /// Each filter kind has its own validator, so rules for not-empty filters can differ
            /// from those for empty ones.
            /// </summary>
            public override void Validate() => DownloadRequestStringNotEmptyFilterValidator.Validate(this);
            /// <summary>
            /// Validates before building the snapshot, so an invalid filter never yields a snapshot
            /// through this path.
            /// </summary>
            public IDownloadRequestStringNotEmptyFilterSnapshot ToImmutable() {
                Validate();
                return new DownloadRequestStringNotEmptyFilterSnapshotImpl(this);
            }
            public void ToImmutable(out IDownloadRequestFilterSnapshot immutable) {
                immutable = ToImmutable();
            }
            public void ToImmutable(out IDownloadRequestStringNotEmptyFilterSnapshot immutable) {
                immutable = ToImmutable();
            }
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) {
                immutable = ToImmutable();
            }
            /// <summary>
            /// Any object not implementing IDownloadRequestStringNotEmptyFilter compares unequal
            /// through the failed as-cast.
            /// </summary>
            public override bool Equals(object obj) => obj != null && this.Equals(obj as IDownloadRequestStringNotEmptyFilter);
            public bool Equals(IDownloadRequestStringNotEmptyFilter obj) {
                if (obj != null) {
                    return this.ObjectId.Equals(obj.ObjectId);
                }
                return false;
            }
            public override int GetHashCode() => this.ObjectId.GetHashCode();
            /// <summary>
            /// Here Name comes before DataType, unlike the empty-filter output, so log parsers
            /// should not rely on one field order.
            /// </summary>
            public override string ToString() => "IDownloadRequestStringNotEmptyFilter[" + string.Format("{0}={1},", new object[] { "ObjectId", this.ObjectId }) + string.Format("{0}={1},", new object[] { "FilterType", this.FilterType }) + "Name=" + this.Name + "," + string.Format("{0}={1},", new object[] { "DataType", this.DataType }) + string.Format("{0}={1},", new object[] { "Scope", this.Scope }) + string.Format("{0}={1}", new object[] { "IsRequired", this.IsRequired }) + "]";
        }
        private sealed partial class DownloadRequestStringNotEmptyFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot, IDownloadRequestStringNotEmptyFilterSnapshot {
            /// <summary>
            /// Declares no fields of its own. Everything beyond FilterType comes from the base
            /// snapshot constructor.
            /// </summary>
            internal DownloadRequestStringNotEmptyFilterSnapshotImpl(IDownloadRequestStringNotEmptyFilter obj) : base(obj) {
            }
            public override EFilterType FilterType => EFilterType.StringNotEmpty;
            /// <summary>
            /// Each call yields a new mutable filter, which the caller can edit and then turn back
            /// into a snapshot with ToImmutable.
            /// </summary>
            public IDownloadRequestStringNotEmptyFilter ToMutableObject() {
                return new DownloadRequestStringNotEmptyFilterImpl(this);
            }
            public void ToMutableObject(out IDownloadRequestStringNotEmptyFilter mutableObject) {
                mutableObject = ToMutableObject();
            }
            /// <summary>
            /// Gives the broad object interface a mutable result by forwarding to the typed
            /// ToMutableObject.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestObject mutableObject) {
                mutableObject = ToMutableObject();
            }
        }
    }
}
