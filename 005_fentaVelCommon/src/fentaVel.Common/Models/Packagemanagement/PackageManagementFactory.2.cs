/*
 * Supplies private mutable and snapshot classes for a string-not-empty filter, a fixed
 * string-range filter and a table, within the static PackageManagementFactory. Each mutable filter
 * turns into an immutable snapshot through ToImmutable, and each snapshot rebuilds a new mutable
 * object through ToMutableObject. The range filter's snapshot constructor converts every
 * MutableTuple value into an ImmutableTuple, and the reverse constructor wraps each snapshot value
 * in a new MutableTuple. Equality and hash codes depend only on ObjectId, so two objects with
 * different content but the same id are equal. IsContentEqualWith is where property and value
 * content is compared.
 */
using fentaVel.Common.Data;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Collections;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Models.Packagemanagement.Validators;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Base;
using fentaVel.Common.Models.PackageDataStructures.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace fentaVel.Common.Models.Packagemanagement
{
    public static partial class PackageManagementFactory
    {
		#region StringNotEmptyFilter

		private sealed partial class StringNotEmptyFilterImpl : BasePackageManagementObject,
			IStringNotEmptyFilter
        {
			#region Overrides

			#region System.Object

			/// <summary>
			/// The `as` cast turns any object that is not an IStringNotEmptyFilter into null, and
			/// the typed overload then returns false for it.
			/// </summary>
			public override bool Equals(object obj)
			{
				return obj != null
							&& Equals(obj as IStringNotEmptyFilter);
			}

			#endregion

			#endregion

			#region Member

			#region IEquatable<IStringNotEmptyFilter>

			/// <summary>
			/// Only the ObjectId is compared. Name, scope and the other properties play no part, so
			/// a renamed copy with the same id is still equal.
			/// </summary>
			public bool Equals(IStringNotEmptyFilter obj)
			{
				return obj != null
							&& ObjectId.Equals(obj.ObjectId);
			}

			#endregion
			
			#region System.Object

			/// <summary>
			/// The hash comes from the same ObjectId that Equals compares, so equal filters always
			/// produce equal hashes in dictionaries and sets.
			/// </summary>
			public override int GetHashCode()
			{
				return ObjectId.GetHashCode();
			}

			public override string ToString()
			{
				return "IStringNotEmptyFilter["
						+ $"{nameof(ObjectId)}={ObjectId}," 
						+ $"{nameof(FilterType)}={FilterType}," 
						+ $"Name={Name}," 
						+ $"{nameof(DataType)}={DataType}," 
						+ $"{nameof(Scope)}={Scope}," 
						+ $"{nameof(IsRequired)}={IsRequired}" 
						+ "]";
			}

			#endregion

			#endregion
		}

		#endregion
		
		#region StringNotEmptyFilterSnapshot

		private sealed class StringNotEmptyFilterSnapshotImpl
            : BasePackageManagementFilterSnapshot,
              IStringNotEmptyFilterSnapshot
        {
            #region Constructors

            /// <summary>
            /// All shared state, such as id, name, scope, data type and required flag, is copied by
            /// the base filter snapshot. This filter type adds no fields of its own.
            /// </summary>
            internal StringNotEmptyFilterSnapshotImpl(
				IStringNotEmptyFilter obj) : base(obj)
            {}

			#endregion

			#region IStringNotEmptyFilterSnapshot

			#region IFilterSnapshot

			public override EFilterType FilterType
			{
				get { return EFilterType.StringNotEmpty; }
			}

			#endregion

			#endregion
			
			#region Overrides
			
			#region IPackageManagementObjectSnapshot

			/// <summary>
			/// The cast to IFilterSnapshot makes the visitor's IFilterSnapshot overload handle this
			/// snapshot, rather than an overload for the concrete type.
			/// </summary>
			public override void Accept(
				IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit((IFilterSnapshot)this);
            }
            
            /// <summary>
            /// Each call builds a separate mutable object from this snapshot. Changes to the
            /// returned filter never reach the snapshot.
            /// </summary>
            public new IStringNotEmptyFilter ToMutableObject()
            {
                return new StringNotEmptyFilterImpl(this);
            }

			/// <summary>
			/// The out overloads let callers holding a base interface type get the same object that
			/// the typed ToMutableObject returns.
			/// </summary>
			public override void ToMutableObject(
				out IPackageManagementObject mutableObject)
			{
                mutableObject = ToMutableObject();
			}
			
			public override void ToMutableObject(
                out IFilter mutableObject)
			{
                mutableObject = ToMutableObject();
			}

			public new void ToMutableObject(
                out IStringNotEmptyFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Returns true for any other IStringNotEmptyFilterSnapshot, whatever its ObjectId or
            /// Name, because no property values are compared here.
            /// </summary>
            public override bool IsContentEqualWith(
                IPackageManagementObjectSnapshot obj)
            {
                return obj is IStringNotEmptyFilterSnapshot;
            }

            #endregion

            #region System.Object

            /// <summary>
            /// Equal only to another IStringNotEmptyFilterSnapshot with the same ObjectId. A
            /// mutable filter with that id does not match, because the `as` cast yields null.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null
                            && Equals(obj as IStringNotEmptyFilterSnapshot);
            }

            #endregion

			#region IEquatable<IStringNotEmptyFilterSnapshot>

			public bool Equals(IStringNotEmptyFilterSnapshot obj)
            {
                return obj != null
                            && ObjectId.Equals(obj.ObjectId);
            }

            #endregion

            #endregion
			
			#region System.Object

			public override int GetHashCode()
			{
				return ObjectId.GetHashCode();
			}

			public override string ToString()
			{
				return "IStringNotEmptyFilterSnapshot["
						+ $"{nameof(ObjectId)}={ObjectId}," 
						+ $"{nameof(FilterType)}={FilterType}," 
						+ $"Name={Name}," 
						+ $"{nameof(DataType)}={DataType}," 
						+ $"{nameof(Scope)}={Scope}," 
						+ $"{nameof(IsRequired)}={IsRequired}" 
						+ "]";
			}

			#endregion
		}

		#endregion
		
		#region StringRangeFixFilter

		private sealed class StringRangeFixFilterImpl : BasePackageManagementObject,
			IStringRangeFixFilter
        {
            #region members

			/// <summary>
			/// Holds the filter's range values. The Values property and the Add, Remove and Clear
			/// members all read and write through this single collection.
			/// </summary>
			private StringRangeFilterValuesCollection FilterValues { get; } = new StringRangeFilterValuesCollection();

			#endregion

			#region Constructors

			/// <summary>
			/// A new fixed range filter always starts with global scope, string data, a Between
			/// clause and IsRequired set to true. These properties are get-only and cannot change
			/// after construction.
			/// </summary>
			public StringRangeFixFilterImpl(Guid objectId)
				: base(objectId)
			{
				Scope = EFilterScope.Global;
				DataType = EFieldDataType.String;
				FilterClause = EFilterClause.Between;
				IsRequired = true;
			}

			public StringRangeFixFilterImpl() 
				: this(Guid.NewGuid())
			{ }

			/// <summary>
			/// Copies the snapshot's settings over the constructor defaults. Each immutable value
			/// is wrapped in a new MutableTuple, and all of them are added in one call, keeping the
			/// snapshot's order.
			/// </summary>
			internal StringRangeFixFilterImpl(
				IStringRangeFixFilterSnapshot snapshot) 
				: base(snapshot)
			{
				Name = snapshot.Name;
				Scope = snapshot.Scope;
				DataType = snapshot.DataType;
				IsRequired = snapshot.IsRequired;
				FilterClause = snapshot.FilterClause;
				FilterValues.Add(snapshot.Values
											.Select(x => new MutableTuple<string>(x))
											.ToList());
			}

			#endregion
			
			#region IStringRangeFixFilter

			#region INameProperty

			public string Name { get; set; }

			#endregion
			
			#region IFilter

			public EFilterScope Scope { get; }

			public EFieldDataType DataType { get; }

			public bool IsRequired { get; }

			public EFilterClause FilterClause { get; }

			#endregion
			
			#region IFilterValues<MutableTuple<string>>

			/// <summary>
			/// A read-only view of FilterValues. Callers must use the Add and Remove members to
			/// change the contents.
			/// </summary>
			public ReadOnlyCollection<MutableTuple<string>> Values
			{
				get { return FilterValues.Values; }
			}

			public EFilterType FilterType
			{
				get { return EFilterType.StringRangeFix; }
			}

			#endregion

			#endregion
			
			#region Overrides

			#region IObject

			/// <summary>
			/// Looks at the filter itself first, then asks each range value in order and returns
			/// the first hit. Returns null when neither the filter nor any value has the id.
			/// </summary>
			public override IObject GetObjectByObjectId(
				Guid objectId)
			{
				if (ObjectId.Equals(objectId))
				{ return this; }

				foreach (var value in Values)
				{
					IObject result;
					if ((result = value.GetObjectByObjectId(objectId)) != null)
					{ return result; }
				}

				return null;
			}

			#endregion

			#region IPackageManagementObject

            public override void Accept(
                IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            #endregion

            #region IValuesCollection<MutableTuple<string>>

            /// <summary>
            /// Each of these members passes straight to FilterValues, so any rules on duplicates or
            /// stable ordering belong to that collection.
            /// </summary>
            public void Add(MutableTuple<string> value)
			{ FilterValues.Add(value); }
			
			public void Add(IList<MutableTuple<string>> values)
			{ FilterValues.Add(values); }

			public void AddStable(MutableTuple<string> value)
			{ FilterValues.AddStable(value); }
			
			public void AddStable(IList<MutableTuple<string>> values)
			{ FilterValues.AddStable(values); }

			public void InsertAt(int index, MutableTuple<string> value)
			{ FilterValues.InsertAt(index, value); }

			public void Remove(MutableTuple<string> value)
			{ FilterValues.Remove(value); }

			public void Remove(IList<MutableTuple<string>> values)
			{ FilterValues.Remove(values); }

			public void RemoveAt(int index)
			{ FilterValues.RemoveAt(index); }

			public void Clear()
			{ FilterValues.Clear(); }

			#endregion

			#region IValidatable

			/// <summary>
			/// StringRangeFixFilterValidator checks this filter. ToImmutable calls this before
			/// building a snapshot.
			/// </summary>
			public override void Validate()
            {
                StringRangeFixFilterValidator.Validate(this);
            }

            #endregion

            #region IContraVarianceConvertibleMutable<IStringRangeFixFilterSnapshot>

            /// <summary>
            /// Validation runs first, so a snapshot is only built from a filter that got past the
            /// validator. The snapshot constructor then copies the current values.
            /// </summary>
            public new IStringRangeFixFilterSnapshot ToImmutable()
            {
                Validate();

                return new StringRangeFixFilterSnapshotImpl(this);
            }

			/// <summary>
			/// Every out overload below returns the same typed snapshot through a wider interface.
			/// </summary>
			public override void ToImmutable(
				out IPackageManagementObjectSnapshot immutable)
			{
                immutable = ToImmutable();
			}
			
            public void ToImmutable(
                out IFilterSnapshot immutable)
			{
                immutable = ToImmutable();
			}

			public void ToImmutable(
				out IFixRangeFilterSnapshot immutable)
			{
                immutable = ToImmutable();
			}

			public void ToImmutable(
				out IStringRangeFixFilterSnapshot immutable)
			{
                immutable = ToImmutable();
			}

			#endregion

			#region System.Object

			/// <summary>
			/// Any IFixRangeFilter counts, not only string range filters, so another fixed range
			/// filter type with the same ObjectId compares as equal.
			/// </summary>
			public override bool Equals(object obj)
			{
				return obj != null
							&& Equals(obj as IFixRangeFilter);
			}

			#endregion

			#endregion

			#region Member

			#region IEquatable<IStringRangeFixFilter>

			public bool Equals(IFixRangeFilter obj)
			{
				return obj != null
							&& ObjectId.Equals(obj.ObjectId);
			}

			#endregion
			
			#region System.Object

			public override int GetHashCode()
			{
				return ObjectId.GetHashCode();
			}

			/// <summary>
			/// Values is shown as a count rather than its contents, which keeps the string short
			/// for filters with many ranges.
			/// </summary>
			public override string ToString()
			{
				return "IStringRangeFixFilter["
				+ $"{nameof(ObjectId)}={ObjectId}," 
						+ $"{nameof(FilterType)}={FilterType}," 
						+ $"Name={Name}," 
						+ $"{nameof(Scope)}={Scope}," 
						+ $"{nameof(IsRequired)}={IsRequired}," 
						+ $"{nameof(FilterClause)}={FilterClause}," 
						+ $"{nameof(Values)}={Values.Count}" 
						+ "]";
			}

			#endregion

			#endregion
		}

		#endregion
		
		#region StringRangeFixFilterSnapshot

		private sealed class StringRangeFixFilterSnapshotImpl 
            : BasePackageManagementFilterSnapshot,
              IStringRangeFixFilterSnapshot
        {
            #region Constructors

            /// <summary>
            /// The base snapshot copies the shared filter state. Here the clause is copied and the
            /// mutable tuples are converted through AsImmutableList into a read-only collection, so
            /// the snapshot keeps its own values.
            /// </summary>
            internal StringRangeFixFilterSnapshotImpl(
				IStringRangeFixFilter stringRangeFixFilter) : base(stringRangeFixFilter)
            {
				FilterClause = stringRangeFixFilter.FilterClause;
				Values = new ReadOnlyCollection<ImmutableTuple<string>>(
					stringRangeFixFilter
								.Values
								.AsImmutableList<MutableTuple<string>, ImmutableTuple<string>>());
			}

			#endregion
			
			#region IStringRangeFixFilterSnapshot

			#region IFilterClause

			public EFilterClause FilterClause { get; }

			#endregion

			#region IFilterValuesSnapshot<ImmutableTuple<string>>

			public ReadOnlyCollection<ImmutableTuple<string>> Values { get; }

			public override EFilterType FilterType
			{
				get { return EFilterType.StringRangeFix; }
			}

			#endregion

			#endregion
			
			#region Overrides
			
			#region IImmutableObject

			/// <summary>
			/// Works like the mutable lookup: the snapshot itself is checked first, then each
			/// immutable value in order. Returns null if nothing matches.
			/// </summary>
			public override IImmutableObject GetObjectByObjectId(
				Guid objectId)
			{
				if (ObjectId.Equals(objectId))
				{ return this; }

				foreach (var value in Values)
				{
					IImmutableObject result;
					if ((result = value.GetObjectByObjectId(objectId)) != null)
					{ return result; }
				}

				return null;
			}

			#endregion
			
			#region IPackageManagementObjectSnapshot

			/// <summary>
			/// Unlike the not-empty snapshot, no cast is made here, so the visitor overload for
			/// this concrete snapshot type is called.
			/// </summary>
			public override void Accept(
				IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }
            
            public new IStringRangeFixFilter ToMutableObject()
            {
                return new StringRangeFixFilterImpl(this);
            }

			public override void ToMutableObject(
				out IPackageManagementObject mutableObject)
			{
                mutableObject = ToMutableObject();
			}
			
			public override void ToMutableObject(
                out IFilter mutableObject)
			{
                mutableObject = ToMutableObject();
			}

			public void ToMutableObject(
				out IFixRangeFilter mutableObject)
			{
                mutableObject = ToMutableObject();
			}

			/// <summary>
			/// Builds a new filter directly instead of calling ToMutableObject(), which gives the
			/// same result.
			/// </summary>
			public new void ToMutableObject(
                out IStringRangeFixFilter mutableObject)
            {
                mutableObject = new StringRangeFixFilterImpl(this);
            }

            /// <summary>
            /// Rejects null and every other snapshot type through the pattern match. Properties are
            /// compared before values, so a mismatch such as a different Name returns false without
            /// scanning the values.
            /// </summary>
            public override bool IsContentEqualWith(
                IPackageManagementObjectSnapshot obj)
            {
                if (!(obj is IStringRangeFixFilterSnapshot other)) { return false; }

                return ArePropertiesContentEqualWith(other)
                       && AreFilterValuesEqualWith(other);
            }

			/// <summary>
			/// The id is compared as well as the other properties, so two snapshots with the same
			/// settings but different ObjectIds are not content-equal.
			/// </summary>
			private bool ArePropertiesContentEqualWith(
				IStringRangeFixFilterSnapshot other)
			{
				if (other == null) { throw new ArgumentException(nameof(other)); }

				return ObjectId.Equals(other.ObjectId)
						&& Name.Equals(other.Name)
						&& DataType.Equals(other.DataType)
						&& Scope.Equals(other.Scope)
						&& IsRequired == other.IsRequired
						&& FilterClause.Equals(other.FilterClause);
			}

			/// <summary>
			/// Values are matched by ObjectId, not by position. For example, this has
			/// [id1:("a","m"), id2:("n","z")] and other has [id2:("n","z"), id1:("a","m")]: the
			/// counts are 2 and 2, and each id finds a partner with the same Item1 and Item2, so
			/// the result is true. If id2 held ("n","y") instead, the result would be false.
			/// </summary>
			private bool AreFilterValuesEqualWith(
				IStringRangeFixFilterSnapshot other)
			{
				if (other == null) { throw new ArgumentException(nameof(other)); }

				// Checking the count first means a value in other with no partner here makes the
				// result false. Matching by id alone only proves that every value in this snapshot
				// has a partner.
				if (Values.Count != other.Values.Count) { return false; }

				foreach (var value in Values)
				{
					var otherValue = other.Values
											.FirstOrDefault(x => x.ObjectId.Equals(
																	value.ObjectId));
					if (otherValue == null) { return false; }

					if (!value.Item1.Equals(otherValue.Item1)
						|| !value.Item2.Equals(otherValue.Item2))
					{ return false; }
				}

				return true;
			}

			#endregion
			
			#region System.Object

			/// <summary>
			/// Like the mutable filter, this accepts any IFixRangeFilterSnapshot with the same
			/// ObjectId, whatever its value type.
			/// </summary>
			public override bool Equals(object obj)
			{
				return obj != null
							&& Equals(obj as IFixRangeFilterSnapshot);
			}

			#endregion

			#region IEquatable<IStringRangeFixFilterSnapshot>

			public bool Equals(IFixRangeFilterSnapshot obj)
			{
				return obj != null
							&& ObjectId.Equals(obj.ObjectId);
			}

			#endregion
			
			#endregion
			
			#region System.Object

			public override int GetHashCode()
			{
				return ObjectId.GetHashCode();
			}

			public override string ToString()
			{
				return "IStringRangeFixFilterSnapshot["
				+ $"{nameof(ObjectId)}={ObjectId}," 
						+ $"{nameof(FilterType)}={FilterType}," 
						+ $"Name={Name}," 
						+ $"{nameof(Scope)}={Scope}," 
						+ $"{nameof(IsRequired)}={IsRequired}," 
						+ $"{nameof(FilterClause)}={FilterClause}," 
						+ $"{nameof(Values)}={Values.Count}" 
						+ "]";
			}

			#endregion
		}

		#endregion
		
		#region Table

		private sealed partial class TableImpl : BasePackageManagementObject,
			ITable
        {
            #region members

			/// <summary>
			/// Holds the table's field names. The SelectMaxFields setter also clears and refills
			/// it.
			/// </summary>
			private FieldCollection FieldCollection { get; } = new FieldCollection();

			private BaseDependencyCollection<IDependency> DependencyCollection { get; }
				= new BaseDependencyCollection<IDependency>();
			
			private BaseFilterAssociationCollection<IFilterAssociation> FilterAssociationCollection { get; }
				= new BaseFilterAssociationCollection<IFilterAssociation>();
			
			private string _name;
			private string _alias;
			private bool _selectMaxFields;

			#endregion

			#region Constructors

			public TableImpl(Guid objectId)
				: base(objectId)
			{ }

			public TableImpl()
				: this(Guid.NewGuid())
			{ }

			/// <summary>
			/// SelectMaxFields is set before the fields are copied. If the order were reversed, a
			/// true flag would clear the snapshot's fields that had just been added. Dependencies
			/// and filter associations are turned into mutable objects through AsMutableList.
			/// </summary>
			internal TableImpl(ITableSnapshot obj) 
				: base(obj)
			{
				Name = obj.Name;
                Alias = obj.Alias;
				SelectMaxFields = obj.SelectMaxFields;
				FieldCollection.Add(obj.Fields);
                DependencyCollection.Add(
										obj.Dependencies
											.AsMutableList<IDependencySnapshot, IDependency>());
                FilterAssociationCollection.Add(
										obj.FilterAssociations
											.AsMutableList<IFilterAssociationSnapshot, IFilterAssociation>());
			}

			#endregion

			#region TableForMigration

			/// <summary>
			/// Builds a new table with its own random ObjectId, fixed placeholder name and alias,
			/// and one placeholder field.
			/// </summary>
			public static ITable TableForMigration()
			{
				var migrationTable = new TableImpl();
				migrationTable.Name = "DUMMY_MIGRATION_TABLE_NAME";
				migrationTable.Alias = "DUMMY_MIGRATION_TABLE_ALIAS";
				migrationTable.Add("DUMMY_MIGRATION_FIELD");
				return migrationTable;
			}
			#endregion
			
			#region ITable

			#region INameProperty

			/// <summary>
			/// Names are stored in invariant upper case, so "orders" reads back as "ORDERS". A null
			/// value is stored as null.
			/// </summary>
			public string Name
			{
				get { return _name; }
				set { _name = value?.ToUpperInvariant(); }
			}

			#endregion
			
			#region ITableDataStructure

			/// <summary>
			/// Normalised the same way as Name: invariant upper case, with null left unchanged.
			/// </summary>
			public string Alias
			{
				get { return _alias; }
				set { _alias = value?.ToUpperInvariant(); }
			}

			/// <summary>
			/// Setting true replaces every field with the single marker "SELECT_MAX_FIELDS_DUMMY".
			/// Setting false removes only that marker, so fields cleared earlier are not restored.
			/// For example, fields [A, B], then set to true, give [SELECT_MAX_FIELDS_DUMMY], and
			/// then set to false give [].
			/// </summary>
			public bool SelectMaxFields
			{
				get { return _selectMaxFields; }
				set
				{
					_selectMaxFields = value;
					if (_selectMaxFields)
					{
						FieldCollection.Clear();
						FieldCollection.Add("SELECT_MAX_FIELDS_DUMMY");
					}
					else
					{
						FieldCollection.Remove("SELECT_MAX_FIELDS_DUMMY");
					}
				}
			}

			/// <summary>
			/// A read-only view over FieldCollection. Field names are not upper-cased here, unlike
			/// Name and Alias.
			/// </summary>
			public ReadOnlyCollection<string> Fields
			{
				get { return FieldCollection.Values; }
			}

			public ReadOnlyCollection<IDependency> Dependencies
			{
				get { return DependencyCollection.Values; }
			}

			#endregion
			
			#endregion
		}

		#endregion
	}
}
