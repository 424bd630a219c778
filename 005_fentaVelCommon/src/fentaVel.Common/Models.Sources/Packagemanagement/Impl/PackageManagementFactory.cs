/*
 * Defines the mutable and snapshot forms of two fixed numeric filters: one holding single string
 * values, the other holding string tuples under a fixed Between clause. Each mutable filter
 * validates itself and copies into a read-only snapshot through ToImmutable. Each snapshot builds
 * a fresh mutable filter through ToMutableObject. The out-parameter overloads let callers holding
 * only a base interface reach the same typed conversion. Equality and hash codes rest on ObjectId
 * alone, while IsContentEqualWith compares snapshots field by field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Models.Packagemanagement.Validators;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement
{
    public static partial class PackageManagementFactory
    {
	    #region NumericFixFilter
		/// <summary>
		/// Mutable single-value numeric filter; its value list can be edited freely until
		/// ToImmutable freezes a copy into a snapshot.
		/// </summary>
		private sealed class NumericFixFilterImpl : BasePackageManagementObject,
	    INumericFixFilter
	    {
		    /// <summary>
		    /// Backing store for the filter values; every add, insert and remove member forwards
		    /// here, and callers see it only through the read-only Values property.
		    /// </summary>
		    private NumericFilterValuesCollection FilterValues { get; } = new NumericFilterValuesCollection();

		    /// <summary>
		    /// Scope, DataType and IsRequired are get-only, so the Global, Numeric and true values
		    /// set here hold for the object's whole life; only Name, FilterClause and the values
		    /// can change afterwards.
		    /// </summary>
		    public NumericFixFilterImpl(Guid objectId) : base(objectId)
		    {
			   
			    Scope = EFilterScope.Global;
			    DataType = EFieldDataType.Numeric;
			    IsRequired = true;
		    }

		    /// <summary>
		    /// Gives a new filter a fresh random identity; use the Guid overload when the id must
		    /// match an existing object.
		    /// </summary>
		    public NumericFixFilterImpl() : this(Guid.NewGuid())
		    {
			    
		    }

		    /// <summary>
		    /// Rebuilds an editable filter from a snapshot; the three get-only fields are taken
		    /// from the snapshot here rather than from the defaults above.
		    /// </summary>
		    internal NumericFixFilterImpl(INumericFixFilterSnapshot snapshot) : base(snapshot)
		    {
			    Name = snapshot.Name;
			    DataType = snapshot.DataType;
			    Scope = snapshot.Scope;
			    IsRequired = snapshot.IsRequired;
			    FilterClause = snapshot.FilterClause;
			    // The snapshot's ReadOnlyCollection implements IList<string>, so it binds to the
			    // list overload of Add.
			    FilterValues.Add(snapshot.Values);
		    }

		    public string Name { get; set; }
		    public EFieldDataType DataType { get; }
		    public EFilterScope Scope { get; }
		    public bool IsRequired { get; }
		    /// <summary>
		    /// Unlike the range filter, whose clause is fixed to Between, this clause stays
		    /// settable after construction.
		    /// </summary>
		    public EFilterClause FilterClause { get; set; }

		    public ReadOnlyCollection<string> Values => FilterValues.Values;
		    public EFilterType FilterType => EFilterType.NumericFix;
		    public override void Accept(IPackageManagementObjectVisitor visitor)
		    {
			    visitor.Visit(this);
		    }

		    /// <summary>
		    /// These members only delegate; the handling of duplicates, indexes and AddStable
		    /// ordering is decided by the collection.
		    /// </summary>
		    public void Add(string value) => FilterValues.Add(value);
		    public void Add(IList<string> values) => FilterValues.Add(values);

		    public void AddStable(string value) => FilterValues.AddStable(value);
		    public void AddStable(IList<string> values) => FilterValues.AddStable(values);

		    public void InsertAt(int index, string value) => FilterValues.InsertAt(index, value);

		    public void Remove(string value) => FilterValues.Remove(value);
		    public void Remove(IList<string> values) => FilterValues.Remove(values);
		    public void RemoveAt(int index) => FilterValues.RemoveAt(index);
		    public void Clear() => FilterValues.Clear();
			
		    /// <summary>
		    /// All rules for this filter live in NumericFixFilterValidator; ToImmutable calls this
		    /// before every snapshot is built.
		    /// </summary>
		    public override void Validate()
		    {
			    NumericFixFilterValidator.Validate(this);
		    }

		    /// <summary>
		    /// The validator runs on the exact state about to be copied, so whatever it enforces is
		    /// checked right before the snapshot captures that state.
		    /// </summary>
		    public INumericFixFilterSnapshot ToImmutable()
		    {
			    Validate();

				return new NumericFixFitlerSnapshotImpl(this);
		    }

		    /// <summary>
		    /// Each out overload delegates to the typed ToImmutable, so validation also runs
		    /// whichever interface type the caller asks for.
		    /// </summary>
		    public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
		    {
			    immutable = ToImmutable();
		    }

		    public void ToImmutable(out IFilterSnapshot immutable)
		    {
			    immutable = ToImmutable();
		    }


		    public void ToImmutable(out IFixFilterSnapshot immutable)
		    {
			    immutable = ToImmutable();
		    }

		    public void ToImmutable(out INumericFixFilterSnapshot immutable)
		    {
			    immutable = ToImmutable();
		    }


		    /// <summary>
		    /// The cast goes through IFixFilter, so an object that does not implement it, such as a
		    /// snapshot with the same id, compares unequal.
		    /// </summary>
		    public override bool Equals(object obj)
		    {
			    if (obj == null) return false;
			    return Equals(obj as IFixFilter);
		    }

		    /// <summary>
		    /// Identity only: two filters with the same ObjectId are equal even when their names or
		    /// values differ.
		    /// </summary>
		    public bool Equals(IFixFilter obj)
		    {
			    if (obj == null) return false;
			    return ObjectId.Equals(obj.ObjectId);
		    }

		    /// <summary>
		    /// Hashes the same ObjectId that Equals compares, keeping the two consistent for
		    /// dictionaries and sets.
		    /// </summary>
		    public override int GetHashCode()
		    {
			    return ObjectId.GetHashCode();
		    }

		    /// <summary>
		    /// Reports only the number of values, for example Values=3, not the values themselves.
		    /// </summary>
		    public override string ToString()
		    {
			    return nameof(INumericFixFilter) + "[" +
			           $"{nameof(ObjectId)}={ObjectId}," +
			           $"{nameof(FilterType)}={FilterType}," +
			           nameof(Name) + "=" + Name + "," +
			           $"{nameof(DataType)}={DataType}," +
			           $"{nameof(Scope)}={Scope}," +
			           $"{nameof(IsRequired)}={IsRequired}," +
			           $"{nameof(FilterClause)}={FilterClause}," +
			           $"{nameof(Values)}={Values.Count}" +
			           "]";
		    }
	    }

		/// <summary>
		/// Read-only copy of a numeric fix filter, produced by NumericFixFilterImpl.ToImmutable
		/// after validation.
		/// </summary>
		private sealed class NumericFixFitlerSnapshotImpl : BasePackageManagementFilterSnapshot,
	    INumericFixFilterSnapshot
	    {
		    internal NumericFixFitlerSnapshotImpl(INumericFixFilter fixFilter) : base(fixFilter)
		    {
			    FilterClause = fixFilter.FilterClause;
			    // Wraps the source's Values in a new ReadOnlyCollection, so this property offers
			    // no add or remove members to callers.
			    Values = new ReadOnlyCollection<string>(fixFilter.Values);
		    }

		    public EFilterClause FilterClause { get; }
		    public ReadOnlyCollection<string> Values { get; }
		    public override EFilterType FilterType => EFilterType.NumericFix;


		    public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
		    {
			    visitor.Visit(this);
		    }

		    /// <summary>
		    /// Returns a new editable filter built from this snapshot; the snapshot itself is
		    /// unchanged.
		    /// </summary>
		    public INumericFixFilter ToMutableObject()
		    {
			    return new NumericFixFilterImpl(this);
		    }

		    public override void ToMutableObject(out IPackageManagementObject mutableObject)
		    {
			    mutableObject = ToMutableObject();
		    }

		    public override void ToMutableObject(out IFilter mutableObject)
		    {
			    mutableObject = ToMutableObject();
		    }

		    public void ToMutableObject(out IFixFilter mutableObject)
		    {
			    mutableObject = ToMutableObject();
		    }

		    public void ToMutableObject(out INumericFixFilter mutableObject)
		    {
			    mutableObject = ToMutableObject();
		    }

		    /// <summary>
		    /// A snapshot of any other type yields false instead of an exception; the value check
		    /// runs only once the properties match.
		    /// </summary>
		    public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
		    {
			    if (!(obj is INumericFixFilterSnapshot fixFilter)) return false;

			    return ArePropertiesContentEqualWith(fixFilter)
			           && AreFilterValuesEqualWith(fixFilter);
		    }

		    /// <summary>
		    /// The null check guards direct calls; IsContentEqualWith never passes null because the
		    /// type pattern above fails first.
		    /// </summary>
		    private bool ArePropertiesContentEqualWith(INumericFixFilterSnapshot other)
		    {
			    if (other == null)
			    {
				    throw new ArgumentException(nameof(other));
			    }

			    // ObjectId is part of the content check, so two snapshots with identical fields
			    // but different ids are not content-equal.
			    if (ObjectId.Equals(other.ObjectId) &&
			        Name.Equals(other.Name) &&
			        DataType.Equals(other.DataType) &&
			        Scope.Equals(other.Scope) &&
			        IsRequired == other.IsRequired &&
			        FilterClause.Equals(other.FilterClause)) return true;

			    return false;
		    }

		    private bool AreFilterValuesEqualWith(INumericFixFilterSnapshot other)
		    {
			    if (other == null)
			    {
				    throw new ArgumentException(nameof(other));
			    }

			    // Comparing counts first rejects lists of different length before any lookups are
			    // made.
			    if (Values.Count != other.Values.Count) return false;
			    // Order is ignored: {"1","2"} and {"2","1"} have equal counts and each value is
			    // found in the other list, so they match.
			    foreach (var value in Values)
			    {
				    if (!other.Values.Contains((value)))
					    return false;
			    }
			    return true;
		    }

		    public override bool Equals(object obj)
		    {
			    if (obj == null) return false;
			    return Equals(obj as IFixFilterSnapshot);
		    }

		    /// <summary>
		    /// Like the mutable filter, snapshot equality is identity by ObjectId; use
		    /// IsContentEqualWith to compare the fields.
		    /// </summary>
		    public bool Equals(IFixFilterSnapshot obj)
		    {
			    if (obj == null) return false;
			    return ObjectId.Equals(obj.ObjectId);
		    }

		    public override int GetHashCode()
		    {
			    return ObjectId.GetHashCode();
		    }

		    public override string ToString()
		    {
			    return nameof(INumericFixFilterSnapshot) + "[" +
			           $"{nameof(ObjectId)}={ObjectId}," +
			           $"{nameof(FilterType)}={FilterType}," +
			           nameof(Name) + "=" + Name + "," +
			           $"{nameof(DataType)}={DataType}," +
			           $"{nameof(Scope)}={Scope}," +
			           $"{nameof(IsRequired)}={IsRequired}," +
			           $"{nameof(FilterClause)}={FilterClause}," +
			           $"{nameof(Values)}={Values.Count}" +
			           "]";
		    }

	    }
		#endregion


		#region NumericRangeFixFilter
		/// <summary>
		/// Mutable range filter whose values are MutableTuple&lt;string&gt; items, each one able to
		/// hold its own object id.
		/// </summary>
		private sealed class NumericRangeFixFilterImpl : BasePackageManagementObject,
		    INumericRangeFixFilter
	    {
		    private NumericRangeFilterValuesCollection FilterValues { get; } = new NumericRangeFilterValuesCollection();

		    /// <summary>
		    /// FilterClause is get-only and set to Between here, so a range filter built this way
		    /// cannot change its clause.
		    /// </summary>
		    public NumericRangeFixFilterImpl(Guid objectId) : base(objectId)
		    {
			    
			    Scope = EFilterScope.Global;
			    DataType = EFieldDataType.Numeric;
			    FilterClause = EFilterClause.Between;
			    IsRequired = true;
		    }

		    public NumericRangeFixFilterImpl() : this(Guid.NewGuid())
		    {
			    
		    }

		    internal NumericRangeFixFilterImpl(INumericRangeFixFilterSnapshot snapshot) : base(snapshot)
		    {
			    Name = snapshot.Name;
			    Scope = snapshot.Scope;
			    DataType = snapshot.DataType;
			    IsRequired = snapshot.IsRequired;
			    FilterClause = snapshot.FilterClause;

			    // Each immutable tuple from the snapshot is wrapped in a new MutableTuple, so the
			    // rebuilt filter can be edited through its tuples.
			    FilterValues.Add(snapshot.Values.Select(x => new MutableTuple<string>(x)).ToList());
		    }

		    public string Name { get; set; }
		    public EFilterScope Scope { get; }
		    public EFieldDataType DataType { get; }
		    public bool IsRequired { get; }
		    public EFilterClause FilterClause { get; }

		    public ReadOnlyCollection<MutableTuple<string>> Values => FilterValues.Values;
		    public EFilterType FilterType => EFilterType.NumericRangeFix;

		    /// <summary>
		    /// Searches this filter first and then each tuple in list order, returning the first
		    /// match or null when nothing has the id.
		    /// </summary>
		    public override IObject GetObjectByObjectId(Guid objectId)
		    {
				if (ObjectId.Equals(objectId))
					return this;

				foreach (var value in Values)
				{
					IObject result;
					if( (result = value.GetObjectByObjectId(objectId)) != null)
						return result;

				}

				return null;
			}

		    public override void Accept(IPackageManagementObjectVisitor visitor)
		    {
			    visitor.Visit(this);
		    }

		    public void Add(MutableTuple<string> value) => FilterValues.Add(value);
		    public void Add(IList<MutableTuple<string>> values) => FilterValues.Add(values);

		    public void AddStable(MutableTuple<string> value) => FilterValues.AddStable(value);
		    public void AddStable(IList<MutableTuple<string>> values) => FilterValues.AddStable(values);

		    public void InsertAt(int index, MutableTuple<string> value) => FilterValues.InsertAt(index, value);

		    public void Remove(MutableTuple<string> value) => FilterValues.Remove(value);
		    public void Remove(IList<MutableTuple<string>> values) => FilterValues.Remove(values);
		    public void RemoveAt(int index) => FilterValues.RemoveAt(index);
		    public void Clear() => FilterValues.Clear();


		    public override void Validate()
		    {
			    NumericRangeFixFilterValidator.Validate(this);
		    }

		    
		    /// <summary>
		    /// Same flow as the single-value filter: validate with NumericRangeFixFilterValidator,
		    /// then copy into a snapshot.
		    /// </summary>
		    public INumericRangeFixFilterSnapshot ToImmutable()
		    {
			    Validate();

				return new NumericRangeFixFilterSnapshotImpl(this);
		    }

		    public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
		    {
			    immutable = ToImmutable();
		    }


		    public void ToImmutable(out IFilterSnapshot immutable)
		    {
			    immutable = ToImmutable();
		    }

		    public void ToImmutable(out IFixRangeFilterSnapshot immutable)
		    {
			    immutable = ToImmutable();
		    }

		    public void ToImmutable(out INumericRangeFixFilterSnapshot immutable)
		    {
			    immutable = ToImmutable();
		    }

		    /// <summary>
		    /// Casting through IFixRangeFilter means only range filters can compare equal to this
		    /// one, and only by ObjectId.
		    /// </summary>
		    public override bool Equals(object obj)
		    {
			    if (obj == null) return false;
			    return Equals(obj as IFixRangeFilter);
		    }

		    public bool Equals(IFixRangeFilter obj)
		    {
			    if (obj == null) return false;
			    return ObjectId.Equals(obj.ObjectId);
		    }

		    public override int GetHashCode()
		    {
			    return ObjectId.GetHashCode();
		    }

		    /// <summary>
		    /// The output leaves out DataType and gives only the tuple count, for example Values=2.
		    /// </summary>
		    public override string ToString()
		    {
			    return nameof(INumericRangeFixFilter) + "[" +
			           $"{nameof(ObjectId)}={ObjectId}," +
			           $"{nameof(FilterType)}={FilterType}," +
			           nameof(Name) + "=" + Name + "," +
			           $"{nameof(Scope)}={Scope}," +
			           $"{nameof(IsRequired)}={IsRequired}," +
			           $"{nameof(FilterClause)}={FilterClause}," +
			           $"{nameof(Values)}={Values.Count}" +
			           "]";
		    }

	    }

		private sealed partial class NumericRangeFixFilterSnapshotImpl : BasePackageManagementFilterSnapshot,
		    INumericRangeFixFilterSnapshot
	    {
		    /// <summary>
		    /// Snapshot of a range filter; the tuples are turned into ImmutableTuple items by the
		    /// AsImmutableList extension.
		    /// </summary>
		    internal NumericRangeFixFilterSnapshotImpl(INumericRangeFixFilter numericRangeFixFilter) : base(numericRangeFixFilter)
		    {
				FilterClause = numericRangeFixFilter.FilterClause;
				Values = new ReadOnlyCollection<ImmutableTuple<string>>(numericRangeFixFilter.Values.AsImmutableList());
		    }

		    public EFilterClause FilterClause { get; }

		    public ReadOnlyCollection<ImmutableTuple<string>> Values { get; }

		    public override EFilterType FilterType => EFilterType.NumericRangeFix;

		    /// <summary>
		    /// Same search as the mutable filter, over the immutable tuples, so an id held by a
		    /// tuple can be found from the snapshot.
		    /// </summary>
		    public override IImmutableObject GetObjectByObjectId(Guid objectId)
		    {
				if (ObjectId.Equals(objectId))
					return this;

				foreach (var value in Values)
				{
					IImmutableObject result;
					if ((result = value.GetObjectByObjectId(objectId)) != null)
						return result;
				}

				return null;
			}


		    public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
		    {
			    visitor.Visit(this);
		    }

		    /// <summary>
		    /// Goes through the internal snapshot constructor, which turns each tuple back into a
		    /// MutableTuple.
		    /// </summary>
		    public INumericRangeFixFilter ToMutableObject()
		    {
			    return new NumericRangeFixFilterImpl(this);
		    }

		    public override void ToMutableObject(out IPackageManagementObject mutableObject)
		    {
			    mutableObject = ToMutableObject();
		    }

		    public override void ToMutableObject(out IFilter mutableObject)
		    {
			    mutableObject = ToMutableObject();
		    }


		    public void ToMutableObject(out IFixRangeFilter mutableObject)
		    {
			    mutableObject = ToMutableObject();
		    }

		    public void ToMutableObject(out INumericRangeFixFilter mutableObject)
		    {
			    mutableObject = ToMutableObject();
		    }

		    /// <summary>
		    /// Type mismatch returns false; property and value checks then run with short-circuit,
		    /// so the values are compared only when the fields match.
		    /// </summary>
		    public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
		    {
			    if (!(obj is INumericRangeFixFilterSnapshot numericRangeFixFilter)) return false;

			    return ArePropertiesContentEqualWith(numericRangeFixFilter)
			           && AreFilterValuesEqualWith(numericRangeFixFilter);
		    }

		    private bool ArePropertiesContentEqualWith(INumericRangeFixFilterSnapshot other)
		    {
			    if (other == null)
			    {
				    throw new ArgumentException(nameof(other));
			    }

			    // Includes ObjectId and DataType, so a difference in either makes the snapshots
			    // content-unequal even when their values match.
			    if (ObjectId.Equals(other.ObjectId) &&
			        Name.Equals(other.Name) &&
			        DataType.Equals(other.DataType) &&
			        Scope.Equals(other.Scope) &&
			        IsRequired == other.IsRequired &&
			        FilterClause.Equals(other.FilterClause)) return true;

			    return false;
		    }
	    }
        #endregion

    }
}
