/*
 * Implements mutable and immutable (snapshot) forms of the numeric and numeric-range input filters
 * as private types nested in the factory, and also supplies the text form for the date-range
 * snapshot. Each mutable form keeps its values in a private collection and hands every edit to it.
 * ToImmutable runs the type's validator and then builds a snapshot from the current state. A
 * snapshot's ToMutableObject rebuilds a mutable filter through an internal constructor that takes
 * the snapshot. Equality and hash codes for these types depend only on ObjectId, so two filters
 * with the same ObjectId but different values compare equal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Data;
using fentaVel.Common.Data.Properties;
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
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest
{
    /// <summary>
    /// Factory class to create all implementations of IDownloadRequest.
    /// </summary>
    public static partial class DownloadRequestFactory
    {
        private sealed partial class DownloadRequestInputFilterDateRangeSnapshotImpl
            : BaseDownloadRequestInputFilterSnapshot, IDownloadRequestInputFilterDateRangeSnapshot
        {
            #region Overrided Base Methods

            /// <summary>
            /// Uses the same layout as the other filter descriptions: the interface name, then
            /// key=value pairs. Values shows only its count, so three stored values appear as
            /// "Values=3". "Name" is written as a literal rather than produced by nameof.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IDownloadRequestInputFilterDateRangeSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"{nameof(InputFilterSubType)}={InputFilterSubType}," +
                       $"{nameof(DataType)}={DataType}," +
                       $"Name={Name}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(Values)}={Values.Count}" +
                       "]";
            }

            #endregion Overrided Base Methods
        }

        /// <summary>
        /// #010
        /// </summary>
        private sealed class DownloadRequestInputFilterNumericImpl
            : BaseDownloadRequestInputFilter, IDownloadRequestInputFilterNumeric
        {
            /// <summary>
            /// Holds the filter's values. It is created once per instance and never replaced, and
            /// every public editing method and the Values view go through it.
            /// </summary>
            private NumericFilterValuesCollection FilterValues { get; } =
                new NumericFilterValuesCollection();

            #region Constructors

            /// <summary>
            /// Sets the defaults for a new numeric filter: System scope, Equal clause, not
            /// required. The DataType assignment goes to the override below, whose setter discards
            /// the value.
            /// </summary>
            public DownloadRequestInputFilterNumericImpl(Guid objectId) : base(objectId)
            {
                Scope = EFilterScope.System;
                DataType = EFieldDataType.Numeric;
                FilterClause = EFilterClause.Equal;
                IsRequired = false;
            }

            /// <summary>
            /// Each call creates a new random Guid, so two filters built this way never share an
            /// ObjectId and never compare equal.
            /// </summary>
            public DownloadRequestInputFilterNumericImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable filter from a snapshot. The snapshot goes to the base
            /// constructor, and then its values are added to this instance's own collection. Later
            /// edits to this object therefore work on that collection and not on the snapshot.
            /// </summary>
            internal DownloadRequestInputFilterNumericImpl(
                IDownloadRequestInputFilterNumericSnapshot snapshot
            ) : base(snapshot)
            {
                FilterValues.Add(snapshot.Values);
            }

            #endregion Constructors

            #region IDownloadRequestInputFilterNumeric

            /// <summary>
            /// The getter always returns Numeric and the setter ignores its input. Any assignment,
            /// including the one in the constructor, leaves the reported type unchanged.
            /// </summary>
            public override EFieldDataType DataType
            {
                get => EFieldDataType.Numeric;
                set
                {
                }
            }

            public override EInputFilterSubType InputFilterSubType => EInputFilterSubType.Numeric;
            /// <summary>
            /// A read-only view supplied by the collection. Callers can read and count values but
            /// must use the methods below to change them.
            /// </summary>
            public ReadOnlyCollection<string> Values => FilterValues.Values;

            /// <summary>
            /// Each editing method passes its argument unchanged to FilterValues. How ordering,
            /// duplicates, a missing value on Remove, and an out-of-range index on InsertAt or
            /// RemoveAt are handled is left to that collection.
            /// </summary>
            public void Add(string value)
            {
                FilterValues.Add(value);
            }

            public void Add(IList<string> values)
            {
                FilterValues.Add(values);
            }

            public void AddStable(string value)
            {
                FilterValues.AddStable(value);
            }

            public void AddStable(IList<string> values)
            {
                FilterValues.AddStable(values);
            }

            public void InsertAt(int index, string value)
            {
                FilterValues.InsertAt(index, value);
            }

            public void Remove(string value)
            {
                FilterValues.Remove(value);
            }

            public void Remove(IList<string> values)
            {
                FilterValues.Remove(values);
            }

            public void RemoveAt(int index)
            {
                FilterValues.RemoveAt(index);
            }

            public void Clear()
            {
                FilterValues.Clear();
            }

            #endregion IDownloadRequestInputFilterNumeric

            /// <summary>
            /// Hands this instance to the numeric validator. ToImmutable calls this first, so a
            /// snapshot is built only after validation has run.
            /// </summary>
            public override void Validate()
            {
                DownloadRequestInputFilterNumericValidator.Validate(this);
            }

            /// <summary>
            /// Validation comes before construction. Skipping it would let a snapshot be created
            /// from whatever values are currently held.
            /// </summary>
            public IDownloadRequestInputFilterNumericSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestInputFilterNumericSnapshotImpl(this);
            }

            /// <summary>
            /// The out overloads let callers that hold only a base interface get a snapshot typed
            /// as that interface. Each one goes through ToImmutable, so validation still runs.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override void ToImmutable(out IDownloadRequestFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override void ToImmutable(out IDownloadRequestInputFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDownloadRequestInputFilterNumericSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #region Overrided Base Methods

            /// <summary>
            /// Returns false for null. Any other object is cast with as, so an object that is not a
            /// numeric filter arrives at the typed overload as null and yields false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDownloadRequestInputFilterNumeric);
            }

            public bool Equals(IDownloadRequestInputFilterNumeric obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Hashes only ObjectId, which matches Equals. Changing the values while the filter is
            /// a dictionary key or set member leaves its bucket unchanged.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Values are reported by count, not content, so the text does not show which numbers
            /// the filter holds.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IDownloadRequestInputFilterNumeric)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"{nameof(InputFilterSubType)}={InputFilterSubType}," +
                       $"{nameof(DataType)}={DataType}," +
                       $"Name={Name}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(Values)}={Values.Count}" +
                       "]";
            }

            #endregion Overrided Base Methods
        }

        /// <summary>
        /// #011
        /// </summary>
        private sealed class DownloadRequestInputFilterNumericSnapshotImpl
            : BaseDownloadRequestInputFilterSnapshot, IDownloadRequestInputFilterNumericSnapshot
        {
            /// <summary>
            /// Records the mutable filter's state. The base constructor receives the source filter,
            /// and this class adds the Values list.
            /// </summary>
            internal DownloadRequestInputFilterNumericSnapshotImpl(
                IDownloadRequestInputFilterNumeric obj
            ) : base(obj)
            {
                // Wraps the list that obj.Values returns in a ReadOnlyCollection, so the snapshot
                // offers no methods for changing it.
                Values = new ReadOnlyCollection<string>(
                    obj.Values
                );
            }

            #region Properties

            public ReadOnlyCollection<string> Values { get; }

            #endregion Properties

            public override EInputFilterSubType InputFilterSubType =>
                EInputFilterSubType.Numeric;

            /// <summary>
            /// Returns a new mutable filter built from this snapshot. Each call produces a separate
            /// object, so edits to one result do not affect another.
            /// </summary>
            public IDownloadRequestInputFilterNumeric ToMutableObject()
            {
                return new DownloadRequestInputFilterNumericImpl(this);
            }

            public override void ToMutableObject(out IDownloadRequestObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IDownloadRequestFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IDownloadRequestInputFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDownloadRequestInputFilterNumeric mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Overrided Base Methods

            /// <summary>
            /// Uses the same null check and as-cast pattern as the mutable type. Only objects of
            /// the snapshot interface can compare equal, and equality depends only on ObjectId.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDownloadRequestInputFilterNumericSnapshot);
            }

            public bool Equals(IDownloadRequestInputFilterNumericSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IDownloadRequestInputFilterNumericSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"{nameof(InputFilterSubType)}={InputFilterSubType}," +
                       $"{nameof(DataType)}={DataType}," +
                       $"Name={Name}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(Values)}={Values.Count}" +
                       "]";
            }

            #endregion Overrided Base Methods
        }

        /// <summary>
        /// #012A
        /// </summary>
        private sealed class DownloadRequestInputFilterNumericRangeImpl
            : BaseDownloadRequestInputFilter, IDownloadRequestInputFilterNumericRange
        {
            /// <summary>
            /// Holds the range entries as MutableTuple&lt;string&gt; items. It is created once per
            /// instance and serves as the backing store for Values and every edit.
            /// </summary>
            private NumericRangeFilterValuesCollection FilterValues { get; } =
                new NumericRangeFilterValuesCollection();

            #region Constructors

            /// <summary>
            /// The defaults are the same as for the numeric filter except that the clause is
            /// Between, which fits entries that each hold a pair of bounds. The DataType assignment
            /// is ignored by the override below.
            /// </summary>
            public DownloadRequestInputFilterNumericRangeImpl(Guid objectId) : base(objectId)
            {
                Scope = EFilterScope.System;
                DataType = EFieldDataType.Numeric;
                FilterClause = EFilterClause.Between;
                IsRequired = false;
            }

            public DownloadRequestInputFilterNumericRangeImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Turns the snapshot's ImmutableTuple entries into MutableTuple entries with
            /// AsMutableList before adding them. The tuples held here are therefore the mutable
            /// kind, which the Add and Remove overloads expect.
            /// </summary>
            internal DownloadRequestInputFilterNumericRangeImpl(
                IDownloadRequestInputFilterNumericRangeSnapshot snapshot
            ) : base(snapshot)
            {
                FilterValues.Add(snapshot.Values.AsMutableList<ImmutableTuple<string>, MutableTuple<string>>());
            }

            #endregion Constructors

            #region IDownloadRequestInputFilterNumericRange

            public ReadOnlyCollection<MutableTuple<string>> Values => FilterValues.Values;

            public override EFieldDataType DataType
            {
                get => EFieldDataType.Numeric;
                set
                {
                }
            }

            public override EInputFilterSubType InputFilterSubType =>
                EInputFilterSubType.NumericRange;

            /// <summary>
            /// Looks up an object by id in this filter and its entries. It checks this filter's own
            /// ObjectId first, then asks each tuple in order and returns the first non-null IObject
            /// result. If nothing matches, it returns null. For example, an id that belongs to the
            /// second tuple returns what that tuple's lookup produces.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId)) return this;
                foreach (var tuple in Values)
                {
                    // The pattern match also skips results that are not IObject, so the search
                    // goes on to the next tuple instead of returning them.
                    if (tuple.GetObjectByObjectId(objectId) is IObject obj) return obj;
                }

                return null;
            }

            public void Add(MutableTuple<string> value)
            {
                FilterValues.Add(value);
            }

            public void Add(IList<MutableTuple<string>> values)
            {
                FilterValues.Add(values);
            }

            public void AddStable(MutableTuple<string> value)
            {
                FilterValues.AddStable(value);
            }

            public void AddStable(IList<MutableTuple<string>> values)
            {
                FilterValues.AddStable(values);
            }

            public void InsertAt(int index, MutableTuple<string> value)
            {
                FilterValues.InsertAt(index, value);
            }

            public void Remove(MutableTuple<string> value)
            {
                FilterValues.Remove(value);
            }

            public void Remove(IList<MutableTuple<string>> values)
            {
                FilterValues.Remove(values);
            }

            public void RemoveAt(int index)
            {
                FilterValues.RemoveAt(index);
            }

            public void Clear()
            {
                FilterValues.Clear();
            }

            #endregion IDownloadRequestInputFilterNumericRange

            public override void Validate()
            {
                DownloadRequestInputFilterNumericRangeValidator.Validate(this);
            }

            /// <summary>
            /// Validates the range filter before building the snapshot, just as the numeric form
            /// does. The snapshot constructor then converts each MutableTuple into an
            /// ImmutableTuple.
            /// </summary>
            public IDownloadRequestInputFilterNumericRangeSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestInputFilterNumericRangeSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override void ToImmutable(out IDownloadRequestFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override void ToImmutable(out IDownloadRequestInputFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDownloadRequestInputFilterNumericRangeSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #region Overrided Base Methods

            /// <summary>
            /// Returns false for null and for objects that are not numeric-range filters, because
            /// the as-cast gives null for them. Otherwise only ObjectId is compared.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDownloadRequestInputFilterNumericRange);
            }

            public bool Equals(IDownloadRequestInputFilterNumericRange obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IDownloadRequestInputFilterNumericRange)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"{nameof(InputFilterSubType)}={InputFilterSubType}," +
                       $"{nameof(DataType)}={DataType}," +
                       $"Name={Name}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(Values)}={Values.Count}" +
                       "]";
            }

            #endregion Overrided Base Methods
        }

        /// <summary>
        /// #012B
        /// </summary>
        private sealed partial class DownloadRequestInputFilterNumericRangeSnapshotImpl
            : BaseDownloadRequestInputFilterSnapshot,
                IDownloadRequestInputFilterNumericRangeSnapshot
        {
            /// <summary>
            /// Captures the mutable range filter. The base constructor takes the shared state, and
            /// the tuples are converted here.
            /// </summary>
            internal DownloadRequestInputFilterNumericRangeSnapshotImpl(
                IDownloadRequestInputFilterNumericRange obj
            ) : base(obj)
            {
                // AsImmutableList maps each MutableTuple<string> to an ImmutableTuple<string>, and
                // the result is wrapped as read-only. The snapshot therefore exposes neither a
                // mutable list nor mutable tuples.
                Values = new ReadOnlyCollection<ImmutableTuple<string>>(
                    obj.Values.AsImmutableList<MutableTuple<string>, ImmutableTuple<string>>()
                );
            }

            #region IDownloadRequestInputFilterNumericRangeSnapshot

            public ReadOnlyCollection<ImmutableTuple<string>> Values { get; }

            #endregion IDownloadRequestInputFilterNumericRangeSnapshot

            public override EInputFilterSubType InputFilterSubType =>
                EInputFilterSubType.NumericRange;

            /// <summary>
            /// Performs the same search as the mutable form's lookup but on immutable parts. It
            /// returns itself on an id match, otherwise the first tuple result that is an
            /// IImmutableObject, otherwise null.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId)) return this;
                foreach (var tuple in Values)
                {
                    if (tuple.GetObjectByObjectId(objectId) is IImmutableObject obj) return obj;
                }

                return null;
            }

            /// <summary>
            /// Builds a mutable range filter through the internal snapshot constructor, which turns
            /// the immutable tuples back into mutable ones.
            /// </summary>
            public IDownloadRequestInputFilterNumericRange ToMutableObject()
            {
                return new DownloadRequestInputFilterNumericRangeImpl(this);
            }

            public override void ToMutableObject(out IDownloadRequestObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IDownloadRequestFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IDownloadRequestInputFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDownloadRequestInputFilterNumericRange mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Overrided Base Methods

            /// <summary>
            /// Returns false for null at once. Any other argument is cast to the range snapshot
            /// interface before the typed comparison, so an object of another type arrives there as
            /// null.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDownloadRequestInputFilterNumericRangeSnapshot);
            }

            #endregion Overrided Base Methods
        }
    }
}
