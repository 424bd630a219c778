/*
 * Nested classes of the download request factory pair mutable filter and dependency objects with
 * immutable snapshots that convert back and forth. Going one way, the mutable range filter's
 * ToImmutable validates itself and then builds a snapshot from its own state. Going the other way,
 * a snapshot's ToMutableObject builds a new mutable object from that snapshot. The many
 * out-parameter overloads let a caller holding only a base interface receive the result typed to
 * that interface, and each just forwards to the strongly typed method. Equality and hash codes
 * depend only on ObjectId, so editing Name or Values never changes how an object compares.
 */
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
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace fentaVel.Common.Models.DownloadRequest
{
    public static partial class DownloadRequestFactory
    {
        private sealed partial class DownloadRequestDateTimeFixFilterImpl : BaseDownloadRequestObject, IDownloadRequestDateTimeFixFilter
        {
            /// <summary>
            /// Forwards to this class's parameterless ToImmutable, so a caller that needs the
            /// specific snapshot interface through an out parameter gets the same result.
            /// </summary>
            public void ToImmutable(out IDownloadRequestDateTimeFixFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// The `as` cast yields null for any other type, including a snapshot with the same
            /// ObjectId, so the typed Equals then returns false.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDateTimeFixFilter);

            /// <summary>
            /// Two filters are equal whenever their ObjectIds match, whatever their Name, clause or
            /// values hold.
            /// </summary>
            public bool Equals(IDownloadRequestDateTimeFixFilter obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Hashes the same single field that Equals compares, so editing the filter while it
            /// sits in a hash set or dictionary keeps it findable.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString()
            {
                // Prints the scalar members and only the count of Values, never the dates
                // themselves, so the output stays one short line however many values are held.
                var ret = $"IDownloadRequestDateTimeFixFilter[";
                ret += $"{nameof(ObjectId)}={ObjectId},";
                ret += $"{nameof(FilterType)}={FilterType},";
                ret += $"Name={Name},";
                ret += $"{nameof(DataType)}={DataType},";
                ret += $"{nameof(Scope)}={Scope},";
                ret += $"{nameof(IsRequired)}={IsRequired},";
                ret += $"{nameof(FilterClause)}={FilterClause},";
                ret += $"{nameof(Values)}={Values.Count}";
                return ret + "]";
            }
        }

        private sealed class DownloadRequestDateTimeFixFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot, IDownloadRequestDateTimeFixFilterSnapshot
        {
            /// <summary>
            /// Members shared by all filters come through the base constructor, and this
            /// constructor captures only the clause and the values.
            /// </summary>
            internal DownloadRequestDateTimeFixFilterSnapshotImpl(IDownloadRequestDateTimeFixFilter obj) : base(obj)
            {
                FilterClause = obj.FilterClause;
                // ReadOnlyCollection wraps the list returned by obj.Values without copying it, so
                // this snapshot's values are only as fixed as that list.
                Values = new ReadOnlyCollection<DateTime>(obj.Values);
            }

            public EFilterClause FilterClause { get; }

            public ReadOnlyCollection<DateTime> Values { get; }

            /// <summary>
            /// A constant per class, so callers can branch on the filter kind without type checks.
            /// </summary>
            public override EFilterType FilterType => EFilterType.DateTimeFix;

            /// <summary>
            /// Builds a new mutable object on each call, so edits to it never reach this snapshot.
            /// </summary>
            public IDownloadRequestDateTimeFixFilter ToMutableObject()
            {
                return new DownloadRequestDateTimeFixFilterImpl(this);
            }

            /// <summary>
            /// This overload and the ones below only retype the result of the parameterless
            /// ToMutableObject for callers holding a base interface.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IDownloadRequestFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDownloadRequestFixFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDownloadRequestDateTimeFixFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Snapshots compare only to other snapshots, by ObjectId.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDateTimeFixFilterSnapshot);

            public bool Equals(IDownloadRequestDateTimeFixFilterSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString()
            {
                var ret = $"IDownloadRequestDateTimeFixFilterSnapshot[";
                ret += $"{nameof(ObjectId)}={ObjectId},";
                ret += $"{nameof(FilterType)}={FilterType},";
                ret += $"Name={Name},";
                ret += $"{nameof(DataType)}={DataType},";
                ret += $"{nameof(Scope)}={Scope},";
                ret += $"{nameof(IsRequired)}={IsRequired},";
                ret += $"{nameof(FilterClause)}={FilterClause},";
                ret += $"{nameof(Values)}={Values.Count}";
                return ret + "]";
            }
        }

        private sealed class DownloadRequestDateTimeRangeFixFilterImpl : BaseDownloadRequestObject, IDownloadRequestDateTimeRangeFixFilter
        {
            /// <summary>
            /// The only store for range values, and every edit method below delegates to it, so its
            /// rules on ordering, duplicates and index range apply unchanged.
            /// </summary>
            private DateTimeRangeFilterValuesCollection FilterValues { get; } = new DateTimeRangeFilterValuesCollection();

            /// <summary>
            /// A new range filter starts global, typed as Date, with the Between clause and marked
            /// required. These four members have no setter, so they keep the values set here.
            /// </summary>
            public DownloadRequestDateTimeRangeFixFilterImpl(Guid objectId) : base(objectId)
            {
                Scope = EFilterScope.Global;
                DataType = EFieldDataType.Date;
                FilterClause = EFilterClause.Between;
                IsRequired = true;
            }

            /// <summary>
            /// Copies every member from the snapshot, and the snapshot's immutable tuples pass
            /// through AsMutableList before being added, so this object gets editable tuples.
            /// </summary>
            internal DownloadRequestDateTimeRangeFixFilterImpl(IDownloadRequestDateTimeRangeFixFilterSnapshot snapshot) : base(snapshot)
            {
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
                FilterClause = snapshot.FilterClause;

                FilterValues.Add(snapshot.Values.AsMutableList());
            }

            public string Name { get; set; }

            /// <summary>
            /// Get-only, so it is set only by the constructors.
            /// </summary>
            public EFieldDataType DataType { get; }

            public EFilterScope Scope { get; }

            public bool IsRequired { get; }

            public EFilterClause FilterClause { get; }

            /// <summary>
            /// A read-only view, so callers change values only through the Add, Insert and Remove
            /// methods below.
            /// </summary>
            public ReadOnlyCollection<MutableTuple<DateTime>> Values => FilterValues.Values;

            public EFilterType FilterType => EFilterType.DateTimeRangeFix;

            /// <summary>
            /// Looks first at this filter and then at each value tuple in order, returning the
            /// first non-null match and null when nothing matches.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }
                foreach (var value in Values)
                {
                    var ret = value.GetObjectByObjectId(objectId);
                    if (ret != null)
                    {
                        return ret as IObject;
                    }
                }
                return null;
            }

            /// <summary>
            /// Plain delegation to FilterValues, and the same holds for each edit method down to
            /// Clear.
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
            
            /// <summary>
            /// The rules live in the static validator, which receives this object.
            /// </summary>
            public override void Validate() => DownloadRequestDateTimeRangeFixFilterValidator.Validate(this);

            public IDownloadRequestDateTimeRangeFixFilterSnapshot ToImmutable()
            {
                // Validation runs before the snapshot is built, so whatever the validator rejects
                // stops ToImmutable before any snapshot exists.
                Validate();

                return new DownloadRequestDateTimeRangeFixFilterSnapshotImpl(this);
            }

            /// <summary>
            /// Like the overloads that follow, this retypes the result of the parameterless
            /// ToImmutable for callers holding a base snapshot interface.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDownloadRequestFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDownloadRequestFixRangeFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDownloadRequestDateTimeRangeFixFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Mutable filters compare only to mutable filters, by ObjectId.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDateTimeRangeFixFilter);

            public bool Equals(IDownloadRequestDateTimeRangeFixFilter obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString()
            {
                // For a new filter named Created holding two ranges, this yields
                // IDownloadRequestDateTimeRangeFixFilter[ObjectId=…,FilterType=DateTimeRangeFix,Name=Created,DataType=Date,Scope=Global,IsRequired=True,FilterClause=Between,Values=2].
                var ret = $"IDownloadRequestDateTimeRangeFixFilter[";
                ret += $"{nameof(ObjectId)}={ObjectId},";
                ret += $"{nameof(FilterType)}={FilterType},";
                ret += $"Name={Name},";
                ret += $"{nameof(DataType)}={DataType},";
                ret += $"{nameof(Scope)}={Scope},";
                ret += $"{nameof(IsRequired)}={IsRequired},";
                ret += $"{nameof(FilterClause)}={FilterClause},";
                ret += $"{nameof(Values)}={Values.Count}";
                return ret + "]";
            }
        }

        private sealed class DownloadRequestDateTimeRangeFixFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot, IDownloadRequestDateTimeRangeFixFilterSnapshot
        {
            /// <summary>
            /// The base constructor takes the shared members, and here the mutable tuples pass
            /// through AsImmutableList before being wrapped read-only.
            /// </summary>
            internal DownloadRequestDateTimeRangeFixFilterSnapshotImpl(IDownloadRequestDateTimeRangeFixFilter obj) : base(obj)
            {
                FilterClause = obj.FilterClause;
                Values = new ReadOnlyCollection<ImmutableTuple<DateTime>>(obj.Values.AsImmutableList());
            }

            public EFilterClause FilterClause { get; }

            public ReadOnlyCollection<ImmutableTuple<DateTime>> Values { get; }

            public override EFilterType FilterType => EFilterType.DateTimeRangeFix;

            /// <summary>
            /// Mirrors the mutable search, returning this snapshot or the first tuple that resolves
            /// the id, and null otherwise.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }
                foreach (var value in Values)
                {
                    var ret = value.GetObjectByObjectId(objectId);
                    if (ret != null)
                    {
                        return ret as IImmutableObject;
                    }
                }
                return null;
            }

            /// <summary>
            /// Each call gives a separate mutable copy built from this snapshot's values.
            /// </summary>
            public IDownloadRequestDateTimeRangeFixFilter ToMutableObject()
            {
                return new DownloadRequestDateTimeRangeFixFilterImpl(this);
            }

            public override void ToMutableObject(out IDownloadRequestObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IDownloadRequestFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Lets a caller holding the fix range filter interface receive the rebuilt object
            /// typed to it.
            /// </summary>
            public void ToMutableObject(out IDownloadRequestFixRangeFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDownloadRequestDateTimeRangeFixFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Equal only to another range snapshot with the same ObjectId.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestDateTimeRangeFixFilterSnapshot);

            public bool Equals(IDownloadRequestDateTimeRangeFixFilterSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString()
            {
                // Same layout as the mutable ToString, so a snapshot and its source differ in
                // output only by the type prefix, provided their state matches.
                var ret = $"IDownloadRequestDateTimeRangeFixFilterSnapshot[";
                ret += $"{nameof(ObjectId)}={ObjectId},";
                ret += $"{nameof(FilterType)}={FilterType},";
                ret += $"Name={Name},";
                ret += $"{nameof(DataType)}={DataType},";
                ret += $"{nameof(Scope)}={Scope},";
                ret += $"{nameof(IsRequired)}={IsRequired},";
                ret += $"{nameof(FilterClause)}={FilterClause},";
                ret += $"{nameof(Values)}={Values.Count}";
                return ret + "]";
            }
        }

        private sealed partial class DownloadRequestDependencyImpl : BaseActivatableDownloadRequestObject, IDownloadRequestDependency
        {
            /// <summary>
            /// Holds the dependency fields, which are exposed only through the read-only
            /// DependencyFields view.
            /// </summary>
            private BaseDependencyFieldCollection<IDownloadRequestDependencyField> DependencyFieldCollection { get; } = new BaseDependencyFieldCollection<IDownloadRequestDependencyField>();

            /// <summary>
            /// Holds the associations, which are exposed only through DependencyAssociations.
            /// </summary>
            private readonly DownloadRequestDependencyAssocationCollection DependencyAssocationCollection = new DownloadRequestDependencyAssocationCollection();

            /// <summary>
            /// A new dependency starts with variable-field auto-detection on and the between option
            /// off, and both stay settable afterwards.
            /// </summary>
            public DownloadRequestDependencyImpl(Guid objectId) : base(objectId)
            {
                AutoDetectVariableField = true;
                UseBetween = false;
            }

            /// <summary>
            /// Copies the settings from the snapshot and converts its field and association lists
            /// with AsMutableList before adding them, so this object gets editable items.
            /// </summary>
            internal DownloadRequestDependencyImpl(IDownloadRequestDependencySnapshot snapshot) : base(snapshot)
            {
                Name = snapshot.Name;
                UseBetween = snapshot.UseBetween;
                AutoDetectVariableField = snapshot.AutoDetectVariableField;
                DependencyFieldCollection.Add(snapshot.DependencyFields.AsMutableList());
                DependencyAssocationCollection.Add(snapshot.DependencyAssociations.AsMutableList());
            }

            public string Name { get; set; }

            public bool UseBetween { get; set; }

            public bool AutoDetectVariableField { get; set; }

            /// <summary>
            /// A read-only view over the collection, so callers cannot add or remove fields through
            /// this property.
            /// </summary>
            public ReadOnlyCollection<IDownloadRequestDependencyField> DependencyFields => DependencyFieldCollection.Values;

            public ReadOnlyCollection<IDownloadRequestDependencyAssociation> DependencyAssociations => DependencyAssocationCollection.Values;
        }
    }
}
