/*
 * Holds the private implementations behind the download request factory for numeric fixed filters
 * and numeric range fixed filters, each as a mutable editing object paired with an immutable
 * snapshot, plus equality and text members for the string range input filter snapshot. A mutable
 * filter keeps its values in a private values collection and forwards every add, insert, remove
 * and clear call to it. ToImmutable runs the type's validator and only then builds a snapshot from
 * the mutable object. ToMutableObject on a snapshot builds a new mutable object from it, which can
 * be edited and frozen again. The equality members shown compare and hash by ObjectId alone.
 */
using System;
using System.Runtime.CompilerServices;

using fentaVel.Common.Data;
using fentaVel.Common.Models.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Collections;

namespace fentaVel.Common.Models.DownloadRequest
{
    public static partial class DownloadRequestFactory
    {
        #region "Download Request Filter Object Classes"
        #region "Download Request Input Filter - String Range Objects"
        private sealed partial class DownloadRequestInputFilterStringRangeSnapshotImpl
                : BaseDownloadRequestInputFilterSnapshot
                , IDownloadRequestInputFilterStringRangeSnapshot
        {
            #region "Methods"
            #region "Overrides"
            #region "IEquatable - Object"
            /// <summary>
            /// Two snapshots are equal when their ObjectId values match, even if their names,
            /// clauses or values differ; a null argument gives false instead of throwing.
            /// </summary>
            public bool Equals(IDownloadRequestInputFilterStringRangeSnapshot obj)
            {
                return ((obj != null) ? ObjectId.Equals(obj.ObjectId) : false);
            }

            #region "Base - Object"
            /// <summary>
            /// Hashes only the ObjectId so hashing agrees with Equals; renaming or changing values
            /// leaves the hash unchanged, which keeps the object findable in hash-based
            /// collections.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Values are reported by count only, e.g. a snapshot with three values prints
            /// Values=3, so the entries themselves never appear in the text.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IDownloadRequestInputFilterStringRangeSnapshot)}" +
                        "["
                            + $"{nameof(ObjectId)}={ObjectId},"
                            + $"{nameof(FilterType)}={FilterType},"
                            + $"{nameof(InputFilterSubType)}={InputFilterSubType},"
                            + $"{nameof(DataType)}={DataType},"
                            + $"{nameof(Name)}={Name},"
                            + $"{nameof(FilterClause)}={FilterClause},"
                            + $"{nameof(Scope)}={Scope},"
                            + $"{nameof(IsRequired)}={IsRequired},"
                            + $"{nameof(Values)}={Values.Count}"
                        + "]"
                    ;
            }
            #endregion

            #endregion

            #endregion
            #endregion
        }
        #endregion

        #region "Download Request Filter - Fix Numeric Objects"
        
        /// <summary>
        /// Editable numeric filter with a fixed list of string values; it is turned into a
        /// DownloadRequestNumericFixFilterSnapshotImpl by ToImmutable and rebuilt from one by the
        /// snapshot constructor below.
        /// </summary>
        private sealed class DownloadRequestNumericFixFilterImpl
                : BaseDownloadRequestObject
                , IDownloadRequestNumericFixFilter
        {
            #region "Properties"
            /// <summary>
            /// Backing store for all value operations on this filter; Values only exposes it
            /// read-only, so changes must go through the Add, Remove, InsertAt, RemoveAt and Clear
            /// methods.
            /// </summary>
            private NumericFilterValuesCollection FilterValues { get; } = new NumericFilterValuesCollection();

            #region "IDownloadRequestNumericFixFilter"
            /// <summary>
            /// Not set by the public constructor, so a new filter has a null Name until a caller
            /// assigns one.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Get-only, so fixed at construction: Numeric for a new filter, or whatever the source
            /// snapshot carried.
            /// </summary>
            public EFieldDataType DataType { get; }

            public EFilterScope Scope { get; }

            public bool IsRequired { get; }

            /// <summary>
            /// Settable here, unlike the range filter where the clause is fixed; the public
            /// constructor leaves it at the enum's default value.
            /// </summary>
            public EFilterClause FilterClause { get; set; }

            public System.Collections.ObjectModel.ReadOnlyCollection<string> Values => FilterValues.Values; // NOTE: Delegate to the Filter Values Collection.

            #region "Override(s) - IDownloadRequestFilter"
            /// <summary>
            /// Same NumericFix tag as the snapshot type reports, so both sides of a conversion
            /// identify as the same kind of filter.
            /// </summary>
            public EFilterType FilterType => EFilterType.NumericFix;
            #endregion
            #endregion
            #endregion


            #region "Constructor(s)"
            /// <summary>
            /// Creates a new filter under the given id with global scope, numeric data type and
            /// marked as required; Name, FilterClause and the values start empty or default.
            /// </summary>
            public DownloadRequestNumericFixFilterImpl(Guid objectId) : base(objectId)
            {
                Scope = EFilterScope.Global;

                DataType = EFieldDataType.Numeric;

                IsRequired = true;
            }

            /// <summary>
            /// Rebuilds an editable filter from a snapshot; the snapshot also goes to the base
            /// constructor, and every property this class declares is copied from it.
            /// </summary>
            internal DownloadRequestNumericFixFilterImpl(IDownloadRequestNumericFixFilterSnapshot snapshot)
                    : base(snapshot)
            {
                Name = snapshot.Name;

                DataType = snapshot.DataType;

                Scope = snapshot.Scope;

                IsRequired = snapshot.IsRequired;

                FilterClause = snapshot.FilterClause;

                // Loads the snapshot's values through the bulk Add overload of the values
                // collection, so they pass through the same path as caller-added values.
                FilterValues.Add(snapshot.Values);
            }
            #endregion


            #region "Methods"
            #region "Filter Values Modification"

            /// <summary>
            /// Each modification method below forwards unchanged to the values collection, so
            /// ordering, duplicate handling and index checks are whatever that collection does.
            /// </summary>
            public void Add(string value)
            {
                FilterValues.Add(value);
            }

            public void Add(System.Collections.Generic.IList<string> values)
            {
                FilterValues.Add(values);
            }

            public void AddStable(string value)
            {
                FilterValues.AddStable(value);
            }

            public void AddStable(System.Collections.Generic.IList<string> values)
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

            public void Remove(System.Collections.Generic.IList<string> values)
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
            #endregion


            #region "Overrides"
            /// <summary>
            /// Checks the current state of this object through the static validator; called by
            /// ToImmutable before any snapshot is built.
            /// </summary>
            public override void Validate()
                => Validators.DownloadRequestNumericFixFilterValidator.Validate(this);


            #region "IConvertableMutable to Interface - IDownloadRequestNumericFixFilterSnapshot"
            public IDownloadRequestNumericFixFilterSnapshot ToImmutable()
            {
                // Validation runs first so that a filter in a state the validator rejects cannot
                // be frozen; if Validate throws, the exception propagates and no snapshot is
                // created.
                Validate();
                return new DownloadRequestFactory.DownloadRequestNumericFixFilterSnapshotImpl(this);
            }

            #region "Base - object(s)"
            /// <summary>
            /// These out overloads let callers holding a variable of a base snapshot type get a
            /// snapshot; all of them route through ToImmutable, so validation is not bypassed.
            /// </summary>
            public override void ToImmutable(out Interfaces.Base.IDownloadRequestObjectSnapshot immutable)
                => immutable = ToImmutable();

            public void ToImmutable(out Interfaces.IDownloadRequestFilterSnapshot immutable)
                => immutable = ToImmutable();

            public void ToImmutable(out Interfaces.Filter.Base.IDownloadRequestFixFilterSnapshot immutable)
                => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestNumericFixFilterSnapshot immutable)
                => immutable = ToImmutable();
            #endregion

            #endregion


            #region "IEquatable - Object"
            /// <summary>
            /// The as cast yields null for any object that does not implement
            /// IDownloadRequestNumericFixFilter, so such comparisons return false instead of
            /// throwing.
            /// </summary>
            public override bool Equals(object obj) 
                => ((obj is null) ? false : Equals((obj as IDownloadRequestNumericFixFilter)));

            /// <summary>
            /// Identity is ObjectId alone; two filters with the same id but different values
            /// compare equal.
            /// </summary>
            public bool Equals(IDownloadRequestNumericFixFilter obj)
            {
                return ((obj != null) ? ObjectId.Equals(obj.ObjectId) : false);
            }

            #region "Base - Object"
            /// <summary>
            /// Uses only the ObjectId so two filters that Equals treats as equal also produce the
            /// same hash.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IDownloadRequestNumericFixFilter)}" +
                        "["
                            + $"{nameof(ObjectId)}={ObjectId},"
                            + $"{nameof(FilterType)}={FilterType},"
                            + $"{nameof(DataType)}={DataType},"
                            + $"{nameof(Name)}={Name},"
                            + $"{nameof(FilterClause)}={FilterClause},"
                            + $"{nameof(Scope)}={Scope},"
                            + $"{nameof(IsRequired)}={IsRequired},"
                            + $"{nameof(Values)}={Values.Count}"
                        + "]"
                    ;
            }
            #endregion
            #endregion
            #endregion
            #endregion
        }

        /// <summary>
        /// Frozen form of the numeric fixed filter; this class stores the clause and values itself,
        /// and the object is passed to the base constructor with the rest.
        /// </summary>
        private sealed class DownloadRequestNumericFixFilterSnapshotImpl
                : BaseDownloadRequestFilterSnapshot
                , IDownloadRequestNumericFixFilterSnapshot
        {
            #region "Constructor(s)"
            /// <summary>
            /// Called from the mutable filter's ToImmutable after validation has passed.
            /// </summary>
            internal DownloadRequestNumericFixFilterSnapshotImpl(IDownloadRequestNumericFixFilter obj)
                    : base(obj)
            {
                FilterClause = obj.FilterClause;

                // Exposed as a ReadOnlyCollection, so users of the snapshot get no Add or Remove
                // methods on the values.
                Values = new System.Collections.ObjectModel.ReadOnlyCollection<string>(obj.Values);
            }
            #endregion


            #region "Properties"
            #region "IDownloadRequestNumericFixFilterSnapshot"
            public EFilterClause FilterClause { get; }

            public System.Collections.ObjectModel.ReadOnlyCollection<string> Values { get; }
            #endregion


            #region "Override(s) - IDownloadRequestFilterSnapshot"
            /// <summary>
            /// Matches the mutable filter's NumericFix tag.
            /// </summary>
            public override EFilterType FilterType => EFilterType.NumericFix;
            #endregion
            #endregion


            #region "Methods"
            #region "Overrides"
            #region "IConvertableImmutable to Interface - IDownloadRequestNumericFixFilter"
            /// <summary>
            /// Each call returns a new, separate mutable object; editing it does not change this
            /// snapshot.
            /// </summary>
            public IDownloadRequestNumericFixFilter ToMutableObject()
            {
                return new DownloadRequestFactory.DownloadRequestNumericFixFilterImpl(this);
            }


            #region "Base - object(s)"
            /// <summary>
            /// Base-typed out overloads route to the typed ToMutableObject, so each produces the
            /// same kind of object.
            /// </summary>
            public override void ToMutableObject(out Interfaces.Base.IDownloadRequestObject mutableObject)
                => mutableObject = ToMutableObject();

            public override void ToMutableObject(out Interfaces.IDownloadRequestFilter mutableObject)
                => mutableObject = ToMutableObject();

            public void ToMutableObject(out Interfaces.Filter.Base.IDownloadRequestFixFilter mutableObject)
                => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestNumericFixFilter mutableObject)
                => mutableObject = ToMutableObject();
            #endregion

            #endregion


            #region "IEquatable - Object"
            /// <summary>
            /// The as cast yields null for objects that do not implement the snapshot interface, so
            /// they compare unequal instead of throwing.
            /// </summary>
            public override bool Equals(object obj) 
                => ((obj is null) ? false : Equals((obj as IDownloadRequestNumericFixFilterSnapshot)));

            /// <summary>
            /// Snapshots compare by ObjectId only, matching GetHashCode below.
            /// </summary>
            public bool Equals(IDownloadRequestNumericFixFilterSnapshot obj)
            {
                return ((obj != null) ? ObjectId.Equals(obj.ObjectId) : false);
            }

            #region "Base - Object"
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IDownloadRequestNumericFixFilterSnapshot)}" +
                        "["
                            + $"{nameof(ObjectId)}={ObjectId},"
                            + $"{nameof(FilterType)}={FilterType},"
                            + $"{nameof(DataType)}={DataType},"
                            + $"{nameof(Name)}={Name},"
                            + $"{nameof(FilterClause)}={FilterClause},"
                            + $"{nameof(Scope)}={Scope},"
                            + $"{nameof(IsRequired)}={IsRequired},"
                            + $"{nameof(Values)}={Values.Count}"
                        + "]"
                    ;
            }
            #endregion
            #endregion
            #endregion
            #endregion
        }
        #endregion

        #region "Download Request Filter - Fix NumericRange Objects"
        
        /// <summary>
        /// Editable numeric range filter whose values are MutableTuple string entries; its clause
        /// is fixed once the object is created.
        /// </summary>
        private sealed class DownloadRequestNumericRangeFixFilterImpl
                : BaseDownloadRequestObject
                , IDownloadRequestNumericRangeFixFilter
        {
            #region "Properties"
            /// <summary>
            /// Holds the range entries; Values exposes them read-only, so edits go through the
            /// methods below.
            /// </summary>
            private readonly NumericRangeFilterValuesCollection FilterValues = new NumericRangeFilterValuesCollection();


            #region "IDownloadRequestNumericRangeFixFilter"
            public string Name { get; set; }

            public EFieldDataType DataType { get; }

            public EFilterScope Scope { get; }

            public bool IsRequired { get; }

            /// <summary>
            /// Get-only with no setter, so the clause set at construction never changes on this
            /// object.
            /// </summary>
            public EFilterClause FilterClause { get; }

            /// <summary>
            /// Tuple entries are mutable objects, so the read-only view blocks adding or removing
            /// entries but does not stop a caller from changing a tuple it gets from it.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<MutableTuple<string>> Values => FilterValues.Values; // NOTE: Delegate to the Filter Values Collection.

            #region "Override(s) - IDownloadRequestFilter"
            public EFilterType FilterType => EFilterType.NumericRangeFix;
            #endregion
            #endregion
            #endregion


            #region "Constructor(s)"
            /// <summary>
            /// Creates a new range filter under the given id: global, numeric, required, with the
            /// Between clause; Name starts null and the range list starts empty.
            /// </summary>
            public DownloadRequestNumericRangeFixFilterImpl(Guid objectId) : base(objectId)
            {
                Scope = EFilterScope.Global;

                DataType = EFieldDataType.Numeric;

                FilterClause = EFilterClause.Between;

                IsRequired = true;
            }

            /// <summary>
            /// Rebuilds an editable range filter from a snapshot, copying each declared property
            /// and then the range entries.
            /// </summary>
            internal DownloadRequestNumericRangeFixFilterImpl(IDownloadRequestNumericRangeFixFilterSnapshot snapshot)
                    : base(snapshot)
            {
                Name = snapshot.Name;

                DataType = snapshot.DataType;

                Scope = snapshot.Scope;

                IsRequired = snapshot.IsRequired;

                FilterClause = snapshot.FilterClause;

                // The snapshot holds ImmutableTuple entries while the collection stores
                // MutableTuple ones, so AsMutableList converts them before they are added.
                FilterValues.Add(snapshot.Values.AsMutableList<ImmutableTuple<string>, MutableTuple<string>>());
            }
            #endregion


            #region "Methods"
            #region "Base - Object(s)"
            /// <summary>
            /// Searches this object first and then each range entry in order, returning the first
            /// non-null match; e.g. with an id belonging to the second entry, the first entry
            /// returns null and the second returns its match, while an unknown id or an empty list
            /// with a non-matching id gives null.
            /// </summary>
            public override Models.Interfaces.IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;
                else
                {
                    foreach (MutableTuple<string> t in Values)
                    {
                        Models.Interfaces.IObject obj;
                        // Assigning inside the condition keeps the match so it can be returned
                        // without a second lookup.
                        if ((obj = t.GetObjectByObjectId(objectId)) != null)
                            return obj;
                    }
                }

                return null;
            }
            #endregion

            #region "Filter Values Modification"
            /// <summary>
            /// These methods forward unchanged to the range values collection, so its rules on
            /// order, duplicates and index ranges apply.
            /// </summary>
            public void Add(MutableTuple<string> value)
            {
                FilterValues.Add(value);
            }

            public void Add(System.Collections.Generic.IList<MutableTuple<string>> values)
            {
                FilterValues.Add(values);
            }

            public void AddStable(MutableTuple<string> value)
            {
                FilterValues.AddStable(value);
            }

            public void AddStable(System.Collections.Generic.IList<MutableTuple<string>> values)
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

            public void Remove(System.Collections.Generic.IList<MutableTuple<string>> values)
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
            #endregion


            #region "Overrides"
            /// <summary>
            /// Runs the range filter validator on the current state; ToImmutable calls it before
            /// building a snapshot.
            /// </summary>
            public override void Validate()
                => Validators.DownloadRequestNumericRangeFixFilterValidator.Validate(this);


            #region "IConvertableMutable to Interface - IDownloadRequestNumericRangeFixFilterSnapshot"
            public IDownloadRequestNumericRangeFixFilterSnapshot ToImmutable()
            {
                // Validation comes first so a rejected state is never frozen; if Validate throws,
                // no snapshot is built.
                Validate();
                return new DownloadRequestFactory.DownloadRequestNumericRangeFixFilterSnapshotImpl(this);
            }

            #region "Base - object(s)"
            /// <summary>
            /// Every out overload, including the fixed range snapshot one, routes through
            /// ToImmutable, so each validates first.
            /// </summary>
            public override void ToImmutable(out Interfaces.Base.IDownloadRequestObjectSnapshot immutable)
                => immutable = ToImmutable();

            public void ToImmutable(out Interfaces.IDownloadRequestFilterSnapshot immutable)
                => immutable = ToImmutable();

            public void ToImmutable(out Interfaces.Filter.Base.IDownloadRequestFixRangeFilterSnapshot immutable)
                => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestNumericRangeFixFilterSnapshot immutable)
                => immutable = ToImmutable();
            #endregion

            #endregion


            #region "IEquatable - Object"
            /// <summary>
            /// Objects that do not implement IDownloadRequestNumericRangeFixFilter become null
            /// through the as cast and compare unequal.
            /// </summary>
            public override bool Equals(object obj) 
                => ((obj is null) ? false : Equals((obj as IDownloadRequestNumericRangeFixFilter)));

            /// <summary>
            /// Identity is ObjectId alone, regardless of the range entries.
            /// </summary>
            public bool Equals(IDownloadRequestNumericRangeFixFilter obj)
            {
                return ((obj != null) ? ObjectId.Equals(obj.ObjectId) : false);
            }

            #region "Base - Object"
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IDownloadRequestNumericRangeFixFilter)}" +
                        "["
                            + $"{nameof(ObjectId)}={ObjectId},"
                            + $"{nameof(FilterType)}={FilterType},"
                            + $"{nameof(DataType)}={DataType},"
                            + $"{nameof(Name)}={Name},"
                            + $"{nameof(FilterClause)}={FilterClause},"
                            + $"{nameof(Scope)}={Scope},"
                            + $"{nameof(IsRequired)}={IsRequired},"
                            + $"{nameof(Values)}={Values.Count}"
                        + "]"
                    ;
            }
            #endregion
            #endregion
            #endregion
            #endregion
        }

        private sealed partial class DownloadRequestNumericRangeFixFilterSnapshotImpl
                : BaseDownloadRequestFilterSnapshot
                , IDownloadRequestNumericRangeFixFilterSnapshot
        {
            #region "Constructor(s)"
            /// <summary>
            /// Takes the concrete mutable class rather than an interface, so snapshots are built
            /// from DownloadRequestNumericRangeFixFilterImpl objects, as its ToImmutable does.
            /// </summary>
            public DownloadRequestNumericRangeFixFilterSnapshotImpl(DownloadRequestNumericRangeFixFilterImpl obj)
                    : base(obj)
            {
                FilterClause = obj.FilterClause;

                // Converts each MutableTuple entry to an ImmutableTuple through AsImmutableList
                // before wrapping the result, so the snapshot holds immutable tuple types.
                Values = new System.Collections.ObjectModel.ReadOnlyCollection<ImmutableTuple<string>>(obj.Values.AsImmutableList<MutableTuple<string>, ImmutableTuple<string>>());
            }
            #endregion


            #region "Properties"
            #region "IDownloadRequestNumericRangeFixFilterSnapshot"
            public EFilterClause FilterClause { get; }

            public System.Collections.ObjectModel.ReadOnlyCollection<ImmutableTuple<string>> Values { get; }


            #region "Override(s)"
            public override EFilterType FilterType => EFilterType.NumericRangeFix;
            #endregion
            #endregion
            #endregion


            #region "Methods"
            #region "Base - Object(s)"
            /// <summary>
            /// Same search order as the mutable filter: this object first, then each immutable
            /// range entry in order, returning the first match or null.
            /// </summary>
            public override Models.Interfaces.IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;
                else
                {
                    foreach (ImmutableTuple<string> t in Values)
                    {
                        Models.Interfaces.IImmutableObject obj;
                        if ((obj = t.GetObjectByObjectId(objectId)) != null)
                            return obj;
                    }
                }

                return null;
            }
            #endregion

            #region "IConvertableImmutable to Interface - IDownloadRequestNumericRangeFixFilter"
            /// <summary>
            /// Each call returns a new, separate mutable range filter built from this snapshot;
            /// editing it does not change this snapshot.
            /// </summary>
            public IDownloadRequestNumericRangeFixFilter ToMutableObject()
            {
                return new DownloadRequestFactory.DownloadRequestNumericRangeFixFilterImpl(this);
            }

            #region "Base - object(s)"
            /// <summary>
            /// Routes the base-typed request to the typed ToMutableObject so the caller still gets
            /// a range filter.
            /// </summary>
            public override void ToMutableObject(out Interfaces.Base.IDownloadRequestObject mutableObject)
                => mutableObject = ToMutableObject();
            #endregion
            #endregion
            #endregion
        }
        #endregion
        #endregion
    }
}
