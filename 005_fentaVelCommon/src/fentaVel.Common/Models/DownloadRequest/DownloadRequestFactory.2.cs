/*
 * Holds the nested implementation types for input filters of the static partial factory, plus the
 * conversion, equality and ToString members of the filter association snapshot. Two filter kinds
 * are defined, a date range whose values are DateTime tuples and a single date whose values are
 * plain DateTime values. Each kind has a mutable class and a snapshot class. The mutable class
 * keeps its values in a private collection, and its ToImmutable validates first and then builds a
 * snapshot from the current values. The snapshot's ToMutableObject builds a new mutable instance
 * from it, and every type here compares and hashes by ObjectId alone.
 */
using fentaVel.Common.Data;
using fentaVel.Common.Models.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
using fentaVel.Common.Models.DownloadRequest.Validators;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Collections;

using System;
using System.Collections.Generic;

namespace fentaVel.Common.Models.DownloadRequest
{
    /// <summary>
    /// A factory class for initializing and querying an <see cref="IDownloadRequestObject"/> instance.
    /// 
    /// <para>
    /// The resulting object is NOT immutable but they can be converted into an immutable object type
    /// by invoking <see cref="IDownloadRequestObject.ToImmutable(out IDownloadRequestObjectSnapshot)"/>.
    /// </para>
    /// </summary>
    public static partial class DownloadRequestFactory
    {
        #region Models<->Filter Association

        private sealed partial class DownloadRequestFilterAssociationSnapshotImpl : BaseDownloadRequestObjectSnapshot, IDownloadRequestFilterAssociationSnapshot
        {
            #region Conversion/Validation

            /// <summary>
            /// Each call constructs a new mutable association from this snapshot, so repeated calls
            /// give distinct objects that can be changed independently of each other.
            /// </summary>
            public IDownloadRequestFilterAssociation ToMutableObject()
                => new DownloadRequestFilterAssociationImpl(this);

            /// <summary>
            /// The out overloads let a caller that holds only the base interface type obtain the
            /// mutable form; both route through the typed ToMutableObject above.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestObject mutableObject)
                => mutableObject = ToMutableObject();
            public void ToMutableObject(out IDownloadRequestFilterAssociation mutableObject)
                => mutableObject = ToMutableObject();

            #endregion // Conversion/Validation

            #region Object Equality

            /// <summary>
            /// When obj is not an association snapshot, the as cast yields null, and the typed
            /// Equals then fails its is check and returns false.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestFilterAssociationSnapshot);
            /// <summary>
            /// Only ObjectId is compared, so two snapshots with the same id but different
            /// FilterReference or FieldMapping values count as equal.
            /// </summary>
            public bool Equals(IDownloadRequestFilterAssociationSnapshot obj)
            {
                if (obj is IDownloadRequestFilterAssociationSnapshot association)
                    return ObjectId.Equals(association.ObjectId);
                return false;
            }

            /// <summary>
            /// The hash uses ObjectId alone, matching Equals, so equal snapshots land in the same
            /// hash bucket.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();
            #endregion // Object Equality
            /// <summary>
            /// Shows the id, filter reference and field mapping so a logged association can be
            /// matched to its filter.
            /// </summary>
            public override string ToString() => $"IDownloadRequestFilterAssociationSnapshot[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"{nameof(FilterReference)}={FilterReference}," +
                        $"FieldMapping={FieldMapping}" +
                        $"]";
        }

        #endregion // Models<->Filter Association

        #region Input Filters - Input Search Filter
        #region DateRange - Input Filter
        /// <summary>
        /// The mutable date range filter, whose values are MutableTuple&lt;DateTime&gt; items held
        /// in FilterValues.
        /// </summary>
        private sealed class DownloadRequestInputFilterDateRangeImpl : BaseDownloadRequestInputFilter, IDownloadRequestInputFilterDateRange
        {
            /// <summary>
            /// This private collection is the only store for values; outside code reads them
            /// through Values and changes them only through the delegating methods below.
            /// </summary>
            private DateTimeRangeFilterValuesCollection FilterValues { get; } = new DateTimeRangeFilterValuesCollection();

            /// <summary>
            /// The defaults are System scope, the Between clause and not required. They are
            /// assigned after the base constructor runs and can be changed later through their
            /// setters, except DataType.
            /// </summary>
            public DownloadRequestInputFilterDateRangeImpl(Guid objectId)
                : base(objectId)
            {
                Scope = EFilterScope.System;
                DataType = EFieldDataType.Date;
                FilterClause = EFilterClause.Between;
                IsRequired = false;
            }

            /// <summary>
            /// A new Guid is drawn for each instance, so two filters built this way never share an
            /// ObjectId.
            /// </summary>
            public DownloadRequestInputFilterDateRangeImpl()
                : this(Guid.NewGuid())
            { }

            /// <summary>
            /// Rebuilds a mutable filter from a snapshot. The snapshot's immutable tuples are
            /// converted to MutableTuple items with AsMutableList and added in one call.
            /// </summary>
            internal DownloadRequestInputFilterDateRangeImpl(IDownloadRequestInputFilterDateRangeSnapshot snapshot)
                : base(snapshot)
            {
                FilterValues.Add(snapshot.Values.AsMutableList<ImmutableTuple<DateTime>, MutableTuple<DateTime>>());
            }

            #region IDownloadRequestInputFilterDateRange

            #region IDownloadRequestFilterValues

            /// <summary>
            /// Returns the collection's read-only view, so callers cannot add or remove through it
            /// directly.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<MutableTuple<DateTime>> Values => FilterValues.Values;

            #endregion // IDownloadRequestFilterValues

            #endregion // IDownloadRequestInputFilterDateRange

            #region BaseDownloadRequestInputFilter overrides

            /// <summary>
            /// DataType is pinned to Date. The setter discards any value, so assignments such as
            /// the one in the constructor leave the getter returning Date.
            /// </summary>
            public override EFieldDataType DataType
            {
                get => EFieldDataType.Date;
                set
                {}
            }

            /// <summary>
            /// A fixed subtype, which lets code holding only the base filter type tell a range
            /// filter from a single date filter.
            /// </summary>
            public override EInputFilterSubType InputFilterSubType => EInputFilterSubType.DateTimeRange;

            /// <summary>
            /// Searches this filter first and then each value tuple in list order. It returns the
            /// first tuple result that is an IObject, or null when nothing matches. For example, if
            /// the id belongs to the second tuple's content, the first tuple returns no IObject and
            /// the loop goes on to the second.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (MutableTuple<DateTime> value in Values)
                    if (value.GetObjectByObjectId(objectId) is IObject filter)
                        return filter;

                return null;
            }

            #endregion // BaseDownloadRequestInputFilter overrides

            #region Value Collection Manipulation

            /// <summary>
            /// The value methods all forward to FilterValues, so rules about order, duplicates,
            /// stable adds and index ranges are those of DateTimeRangeFilterValuesCollection.
            /// </summary>
            public void Add(MutableTuple<DateTime> value) => FilterValues.Add(value);

            public void Add(IList<MutableTuple<DateTime>> values) => FilterValues.Add(values);

            public void AddStable(MutableTuple<DateTime> value) => FilterValues.AddStable(value);

            public void AddStable(IList<MutableTuple<DateTime>> values) => FilterValues.AddStable(values);

            public void InsertAt(int index, MutableTuple<DateTime> value) => FilterValues.InsertAt(index, value);

            public void Remove(MutableTuple<DateTime> value) => FilterValues.Remove(value);

            public void Remove(IList<MutableTuple<DateTime>> values) => FilterValues.Remove(values);

            public void RemoveAt(int index) => FilterValues.RemoveAt(index);

            public void Clear() => FilterValues.Clear();

            #endregion // Value Collection Manipulation

            #region Conversion/Validation

            /// <summary>
            /// The range-specific checks live in DownloadRequestInputFilterDateRangeValidator; this
            /// call only passes the current instance to it.
            /// </summary>
            public override void Validate() => DownloadRequestInputFilterDateRangeValidator.Validate(this);

            /// <summary>
            /// Validate runs before the snapshot is built, so if it throws, no snapshot is created
            /// and the caller gets the exception instead.
            /// </summary>
            public IDownloadRequestInputFilterDateRangeSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestInputFilterDateRangeSnapshotImpl(this);
            }

            #region IDownloadRequestInputFilterDateRange converterbs

            /// <summary>
            /// These overloads satisfy the base class and interface contracts for each snapshot
            /// type and all return the result of the typed ToImmutable, so each of them validates
            /// as well.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable)
                => immutable = ToImmutable();
            public override void ToImmutable(out IDownloadRequestFilterSnapshot immutable)
                => immutable = ToImmutable();
            public override void ToImmutable(out IDownloadRequestInputFilterSnapshot immutable)
                => immutable = ToImmutable();
            public void ToImmutable(out IDownloadRequestInputFilterDateRangeSnapshot immutable)
                => immutable = ToImmutable();

            #endregion // IDownloadRequestInputFilterDateRange converterbs

            #endregion // Conversion/Validation

            #region Object Equality

            /// <summary>
            /// Only another IDownloadRequestInputFilterDateRange can be equal here; any other type
            /// gives null from the cast and then false.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestInputFilterDateRange);

            /// <summary>
            /// Equality ignores the values, name, clause and scope; matching ObjectIds are enough.
            /// </summary>
            public bool Equals(IDownloadRequestInputFilterDateRange obj)
            {
                if (obj is IDownloadRequestInputFilterDateRange driid)
                    return ObjectId.Equals(driid.ObjectId);
                return false;
            }

            /// <summary>
            /// The hash comes from ObjectId alone, which keeps it consistent with Equals.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();
            #endregion // Object Equality

            /// <summary>
            /// Values is reported as a count rather than its contents, which keeps the string short
            /// for long lists.
            /// </summary>
            public override string ToString() => $"IDownloadRequestInputFilterDateRange[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"{nameof(FilterType)}={FilterType}," +
                        $"{nameof(InputFilterSubType)}={InputFilterSubType}," +
                        $"{nameof(DataType)}={DataType}," +
                        $"Name={Name}," +
                        $"{nameof(FilterClause)}={FilterClause}," +
                        $"{nameof(Scope)}={Scope}," +
                        $"{nameof(IsRequired)}={IsRequired}," +
                        $"{nameof(Values)}={Values.Count}" +
                        $"]";
        }

        private sealed partial class DownloadRequestInputFilterDateRangeSnapshotImpl : BaseDownloadRequestInputFilterSnapshot, IDownloadRequestInputFilterDateRangeSnapshot
        {
            /// <summary>
            /// The snapshot constructor converts each mutable tuple to an ImmutableTuple with
            /// AsImmutableList and wraps the result in a ReadOnlyCollection.
            /// </summary>
            internal DownloadRequestInputFilterDateRangeSnapshotImpl(IDownloadRequestInputFilterDateRange obj)
                : base(obj)
            {
                Values = new System.Collections.ObjectModel.ReadOnlyCollection<ImmutableTuple<DateTime>>(
                    obj.Values.AsImmutableList<MutableTuple<DateTime>, ImmutableTuple<DateTime>>());
            }

            #region IDownloadRequestInputFilterDateRange

            #region IDownloadRequestFilterValues

            /// <summary>
            /// Assigned only in the constructor, so the snapshot's list reference never changes
            /// after creation.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<ImmutableTuple<DateTime>> Values { get; }

            #endregion // IDownloadRequestFilterValues

            #endregion // IDownloadRequestInputFilterDateRange

            #region BaseDownloadRequestInputFilter overrides

            public override EInputFilterSubType InputFilterSubType => EInputFilterSubType.DateTimeRange;

            /// <summary>
            /// Same search as the mutable version, except that only IImmutableObject results count
            /// as a match; it returns null when neither this snapshot nor any tuple holds the id.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (ImmutableTuple<DateTime> value in Values)
                    if (value.GetObjectByObjectId(objectId) is IImmutableObject filter)
                        return filter;

                return null;
            }

            #endregion // BaseDownloadRequestInputFilter overrides

            #region Conversion/Validation

            #region IDownloadRequestInputFilterDateRange converterbs

            /// <summary>
            /// Builds a new mutable filter through the constructor that converts the tuples back,
            /// so a mutable filter taken through a snapshot and back is a different instance from
            /// the one it started as.
            /// </summary>
            public IDownloadRequestInputFilterDateRange ToMutableObject()
                => new DownloadRequestInputFilterDateRangeImpl(this);

            /// <summary>
            /// Each base-typed out overload returns the same object that the typed ToMutableObject
            /// would.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestObject mutableObject)
                => mutableObject = ToMutableObject();
            public override void ToMutableObject(out IDownloadRequestFilter mutableObject)
                => mutableObject = ToMutableObject();
            public override void ToMutableObject(out IDownloadRequestInputFilter mutableObject)
                => mutableObject = ToMutableObject();
            public void ToMutableObject(out IDownloadRequestInputFilterDateRange mutableObject)
                => mutableObject = ToMutableObject();

            #endregion // IDownloadRequestInputFilterDateRange converterbs

            #endregion // Conversion/Validation

            #region Object Equality

            /// <summary>
            /// Matches only other range snapshots, compared by ObjectId.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestInputFilterDateRangeSnapshot);
            public bool Equals(IDownloadRequestInputFilterDateRangeSnapshot obj)
            {
                if (obj is IDownloadRequestInputFilterDateRangeSnapshot driid)
                    return ObjectId.Equals(driid.ObjectId);
                return false;
            }

            /// <summary>
            /// The hash comes from ObjectId, consistent with the Equals above.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();
            #endregion // Object Equality
        }
        #endregion // DateRange - Input Filter

        #region DateTime - Search Field
        /// <summary>
        /// The mutable single date filter. Its values are plain DateTime values, and its default
        /// clause is Equal rather than Between.
        /// </summary>
        private sealed class DownloadRequestInputFilterDateImpl : BaseDownloadRequestInputFilter, IDownloadRequestInputFilterDate
        {
            /// <summary>
            /// This collection is the only store for the dates; reads go through Values and changes
            /// go through the delegating methods below.
            /// </summary>
            private DateTimeFilterValuesCollection FilterValues { get; } = new DateTimeFilterValuesCollection();

            /// <summary>
            /// The defaults are System scope, the Equal clause and not required, set after the base
            /// constructor runs.
            /// </summary>
            public DownloadRequestInputFilterDateImpl(Guid objectId)
                : base(objectId)
            {
                Scope = EFilterScope.System;
                DataType = EFieldDataType.Date;
                FilterClause = EFilterClause.Equal;
                IsRequired = false;
            }

            /// <summary>
            /// A fresh Guid gives each new filter its own ObjectId.
            /// </summary>
            public DownloadRequestInputFilterDateImpl()
                : this(Guid.NewGuid())
            { }

            /// <summary>
            /// DateTime is a value type, so the snapshot's list is added as it is, with no tuple
            /// conversion step as in the range filter.
            /// </summary>
            internal DownloadRequestInputFilterDateImpl(IDownloadRequestInputFilterDateSnapshot snapshot)
                : base(snapshot)
            {
                FilterValues.Add(snapshot.Values);
            }

            #region IDownloadRequestInputFilterDate

            #region IDownloadRequestFilterValues

            /// <summary>
            /// Returns the collection's read-only view; callers change the dates only through the
            /// methods below.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<DateTime> Values => FilterValues.Values;

            #endregion // IDownloadRequestFilterValues

            #endregion // IDownloadRequestInputFilterDate

            #region BaseDownloadRequestInputFilter overrides

            /// <summary>
            /// As in the range filter, DataType always reads Date and the setter discards any
            /// assignment.
            /// </summary>
            public override EFieldDataType DataType
            {
                get => EFieldDataType.Date;
                set
                {}
            }

            /// <summary>
            /// DateTime is the fixed subtype that marks this class apart from the DateTimeRange
            /// filter.
            /// </summary>
            public override EInputFilterSubType InputFilterSubType => EInputFilterSubType.DateTime;
            #endregion // BaseDownloadRequestInputFilter overrides

            #region Value Collection Manipulation

            /// <summary>
            /// These methods forward to DateTimeFilterValuesCollection, which decides how
            /// duplicates, ordering and bad indexes are handled.
            /// </summary>
            public void Add(DateTime value) => FilterValues.Add(value);

            public void Add(IList<DateTime> values) => FilterValues.Add(values);

            public void AddStable(DateTime value) => FilterValues.AddStable(value);

            public void AddStable(IList<DateTime> values) => FilterValues.AddStable(values);

            public void InsertAt(int index, DateTime value) => FilterValues.InsertAt(index, value);

            public void Remove(DateTime value) => FilterValues.Remove(value);

            public void Remove(IList<DateTime> values) => FilterValues.Remove(values);

            public void RemoveAt(int index) => FilterValues.RemoveAt(index);

            public void Clear() => FilterValues.Clear();

            #endregion // Value Collection Manipulation

            #region Conversion/Validation

            /// <summary>
            /// The single-date checks are done by DownloadRequestInputFilterDateValidator on this
            /// instance.
            /// </summary>
            public override void Validate() => DownloadRequestInputFilterDateValidator.Validate(this);

            /// <summary>
            /// The snapshot is created only after Validate returns without throwing.
            /// </summary>
            public IDownloadRequestInputFilterDateSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestInputFilterDateSnapshotImpl(this);
            }


            #region IDownloadRequestInputFilterDate converterbs

            /// <summary>
            /// Every out overload goes through the typed ToImmutable, so each of them validates
            /// before it returns a snapshot.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable)
                => immutable = ToImmutable();
            public override void ToImmutable(out IDownloadRequestFilterSnapshot immutable)
                => immutable = ToImmutable();
            public override void ToImmutable(out IDownloadRequestInputFilterSnapshot immutable)
                => immutable = ToImmutable();
            public void ToImmutable(out IDownloadRequestInputFilterDateSnapshot immutable)
                => immutable = ToImmutable();

            #endregion // IDownloadRequestInputFilterDate converterbs
            #endregion // Conversion/Validation

            #region Object Equality
            /// <summary>
            /// Only another IDownloadRequestInputFilterDate can be equal here; any other type, or
            /// null, gives false.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestInputFilterDate);
            public bool Equals(IDownloadRequestInputFilterDate obj)
            {
                if (obj is IDownloadRequestInputFilterDate driid)
                    return ObjectId.Equals(driid.ObjectId);
                return false;
            }

            /// <summary>
            /// The hash uses ObjectId alone, in line with Equals.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();
            #endregion // Object Equality
            /// <summary>
            /// The values appear as a count only, not as the dates themselves.
            /// </summary>
            public override string ToString() => $"IDownloadRequestInputFilterDate[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"{nameof(FilterType)}={FilterType}," +
                        $"{nameof(InputFilterSubType)}={InputFilterSubType}," +
                        $"{nameof(DataType)}={DataType}," +
                        $"Name={Name}," +
                        $"{nameof(FilterClause)}={FilterClause}," +
                        $"{nameof(Scope)}={Scope}," +
                        $"{nameof(IsRequired)}={IsRequired}," +
                        $"{nameof(Values)}={Values.Count}" +
                        $"]";
        }

        /// <summary>
        /// The immutable form of the single date filter, built by ToImmutable and turned back into
        /// a mutable object by ToMutableObject.
        /// </summary>
        private sealed class DownloadRequestInputFilterDateSnapshotImpl : BaseDownloadRequestInputFilterSnapshot, IDownloadRequestInputFilterDateSnapshot
        {
            internal DownloadRequestInputFilterDateSnapshotImpl(IDownloadRequestInputFilterDate obj)
                : base(obj)
            {
                // Wraps the source filter's Values in a ReadOnlyCollection; no element conversion
                // is needed because the values are plain DateTime.
                Values = new System.Collections.ObjectModel.ReadOnlyCollection<DateTime>(obj.Values);
            }

            #region IDownloadRequestInputFilterDate

            #region IDownloadRequestFilterValues

            /// <summary>
            /// Assigned only in the constructor and exposed read-only.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<DateTime> Values { get; }

            #endregion // IDownloadRequestFilterValues

            #endregion // IDownloadRequestInputFilterDate

            #region BaseDownloadRequestInputFilter overrides

            /// <summary>
            /// This snapshot reports the same subtype as the mutable single date filter it was
            /// built from.
            /// </summary>
            public override EInputFilterSubType InputFilterSubType => EInputFilterSubType.DateTime;

            #endregion // BaseDownloadRequestInputFilter overrides

            #region Conversion/Validation

            #region IDownloadRequestInputFilterDate converterbs

            /// <summary>
            /// Creates a new mutable filter that starts with this snapshot's dates; later changes
            /// to it do not go through this snapshot.
            /// </summary>
            public IDownloadRequestInputFilterDate ToMutableObject()
                => new DownloadRequestInputFilterDateImpl(this);

            /// <summary>
            /// The base-typed out overloads all return the result of the typed ToMutableObject.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestObject mutableObject)
                => mutableObject = ToMutableObject();
            public override void ToMutableObject(out IDownloadRequestFilter mutableObject)
                => mutableObject = ToMutableObject();
            public override void ToMutableObject(out IDownloadRequestInputFilter mutableObject)
                => mutableObject = ToMutableObject();
            public void ToMutableObject(out IDownloadRequestInputFilterDate mutableObject)
                => mutableObject = ToMutableObject();

            #endregion // IDownloadRequestInputFilterDate converterbs

            #endregion // Conversion/Validation

            #region Object Equality

            /// <summary>
            /// Matches only other single date snapshots, compared by ObjectId.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestInputFilterDateSnapshot);
            public bool Equals(IDownloadRequestInputFilterDateSnapshot obj)
            {
                if (obj is IDownloadRequestInputFilterDateSnapshot driid)
                    return ObjectId.Equals(driid.ObjectId);
                return false;
            }

            /// <summary>
            /// The hash comes from ObjectId, consistent with Equals.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();
            #endregion // Object Equality
            /// <summary>
            /// Uses the snapshot interface name as its prefix, so logs can tell a snapshot from a
            /// mutable single date filter.
            /// </summary>
            public override string ToString() => $"IDownloadRequestInputFilterDateSnapshot[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"{nameof(FilterType)}={FilterType}," +
                        $"{nameof(InputFilterSubType)}={InputFilterSubType}," +
                        $"{nameof(DataType)}={DataType}," +
                        $"Name={Name}," +
                        $"{nameof(FilterClause)}={FilterClause}," +
                        $"{nameof(Scope)}={Scope}," +
                        $"{nameof(IsRequired)}={IsRequired}," +
                        $"{nameof(Values)}={Values.Count}" +
                        $"]";
        }
        #endregion // DateTime - Search Field
        #endregion // Input Filters - Input Search Filter
    }
}
