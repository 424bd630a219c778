/*
 * Defines mutable and snapshot (immutable) forms of two package-management objects, a fixed
 * date-time range filter and a dependency, as private classes nested in a static factory. Callers
 * edit a mutable object through its Add, Remove and Clear methods, which forward to internal
 * collections. ToImmutable first runs the type's validator and then builds a snapshot whose child
 * items are converted with AsImmutableList. ToMutableObject on a snapshot goes the other way and
 * builds a fresh mutable object from it. Equals and GetHashCode go by ObjectId alone, while
 * IsContentEqualWith on a snapshot compares properties and child items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Base;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Collections;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Models.Packagemanagement.Validators;


namespace fentaVel.Common.Models.Packagemanagement
{
    public static partial class PackageManagementFactory
    {
        #region DateTimeRanceFixFilter

        private sealed partial class DateTimeRangeFixFilterImpl :
            BasePackageManagementObject, IDateTimeRangeFixFilter
        {
            /// <summary>
            /// Has no setter in this class; the snapshot constructor copies it unchanged, and it is
            /// one of the properties that snapshot content equality compares.
            /// </summary>
            public EFilterClause FilterClause { get; }

            /// <summary>
            /// A read-only view over FilterValues; every change to the list goes through the Add,
            /// Remove, InsertAt and Clear methods below, which all forward to FilterValues.
            /// </summary>
            public ReadOnlyCollection<MutableTuple<DateTime>> Values
            {
                get { return FilterValues.Values; }
            }


            /// <summary>
            /// Searches depth-first: this filter itself, then each value tuple in list order,
            /// returning the first non-null hit; gives null when nothing in the tree has the id,
            /// including when Values is empty.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (var dateTimeRangeFixFilter in Values)
                {
                    var searched = dateTimeRangeFixFilter.GetObjectByObjectId(objectId);
                    if (searched != null)
                        return searched;
                }
                return null;
            }

            /// <summary>
            /// A constant type tag, and the snapshot returns the same value, so a filter and its
            /// snapshot report the same FilterType.
            /// </summary>
            public EFilterType FilterType
            {
                get { return EFilterType.DateTimeRangeFix; }
            }

            /// <summary>
            /// Double dispatch: the visitor's Visit overload for this concrete type is chosen at
            /// compile time here, so a visitor needs no type checks.
            /// </summary>
            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Both Add overloads forward to FilterValues, so any rules it keeps on null, duplicate
            /// or order also apply here.
            /// </summary>
            public void Add(MutableTuple<DateTime> value)
            {
                FilterValues.Add(value);
            }

            public void Add(IList<MutableTuple<DateTime>> values)
            {
                FilterValues.Add(values);
            }

            /// <summary>
            /// Forwards to FilterValues.AddStable; how that differs from Add is decided inside
            /// FilterValues, not in this class.
            /// </summary>
            public void AddStable(MutableTuple<DateTime> value)
            {
                FilterValues.AddStable(value);
            }

            public void AddStable(IList<MutableTuple<DateTime>> values)
            {
                FilterValues.AddStable(values);
            }

            /// <summary>
            /// The range of index that is allowed, and what happens outside it, are decided by
            /// FilterValues.InsertAt.
            /// </summary>
            public void InsertAt(int index, MutableTuple<DateTime> value)
            {
                FilterValues.InsertAt(index, value);
            }

            public void Remove(MutableTuple<DateTime> value)
            {
                FilterValues.Remove(value);
            }

            public void Remove(IList<MutableTuple<DateTime>> values)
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

            /// <summary>
            /// Delegates all checks to DateTimeRangeFixFilterValidator; ToImmutable calls this
            /// before it builds a snapshot.
            /// </summary>
            public override void Validate()
            {
                DateTimeRangeFixFilterValidator.Validate(this);
            }
            

            /// <summary>
            /// Each call runs Validate and then builds a new snapshot whose Values holds
            /// ImmutableTuple items made from the current MutableTuple items.
            /// </summary>
            public IDateTimeRangeFixFilterSnapshot ToImmutable()
            {
                Validate();
                return new DateTimeRangeFixFilterSnapshotImpl(this);
            }

            /// <summary>
            /// The out overloads let callers receive the snapshot typed as any interface in its
            /// hierarchy; all of them route through ToImmutable(), so validation runs on every
            /// path.
            /// </summary>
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

            public void ToImmutable(out IDateTimeRangeFixFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// The as cast yields null for objects that are not IFixRangeFilter, and
            /// Equals(IFixRangeFilter) then returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IFixRangeFilter);
            }

            /// <summary>
            /// Identity equality: any IFixRangeFilter with the same ObjectId counts as equal,
            /// whatever its values or clause.
            /// </summary>
            public bool Equals(IFixRangeFilter obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Hashes the same ObjectId that Equals compares, so equal filters always share a hash
            /// code.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Reports only the number of values, not the date-times themselves.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IDateTimeRangeFixFilter)}" +
                       $"[{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"Name={Name}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Values)}={Values.Count}]";
            }
        }

        /// <summary>
        /// The immutable counterpart of DateTimeRangeFixFilterImpl; its properties have no setters
        /// and are filled once in the constructor.
        /// </summary>
        private sealed class DateTimeRangeFixFilterSnapshotImpl :
            BasePackageManagementFilterSnapshot, IDateTimeRangeFixFilterSnapshot
        {
            /// <summary>
            /// The base constructor receives the whole filter; this constructor copies the clause
            /// and wraps the converted tuples in a ReadOnlyCollection.
            /// </summary>
            internal DateTimeRangeFixFilterSnapshotImpl(
                IDateTimeRangeFixFilter dateTimeRangeFixFilter) :
                base(dateTimeRangeFixFilter)
            {
                FilterClause = dateTimeRangeFixFilter.FilterClause;
                Values = new ReadOnlyCollection<ImmutableTuple<DateTime>>(
                    dateTimeRangeFixFilter.Values
                        .AsImmutableList<MutableTuple<DateTime>, ImmutableTuple<DateTime>>());
            }
            public EFilterClause FilterClause { get; }

            public ReadOnlyCollection<ImmutableTuple<DateTime>> Values { get; }


            /// <summary>
            /// Same search order as the mutable filter: itself first, then each ImmutableTuple in
            /// list order, returning null if nothing matches.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (var dateTimeRangeFixFilter in Values)
                {
                    var searched = dateTimeRangeFixFilter.GetObjectByObjectId(objectId);
                    if (searched != null)
                        return searched;
                }
                return null;
            }

            public override EFilterType FilterType
            {
                get { return EFilterType.DateTimeRangeFix; }
            }

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Each call builds a new mutable filter from this snapshot, so changes to it never
            /// reach the snapshot.
            /// </summary>
            public IDateTimeRangeFixFilter ToMutableObject()
            {
                return new DateTimeRangeFixFilterImpl(this);
            }


            /// <summary>
            /// Every out overload routes through ToMutableObject(), so the result is always a
            /// DateTimeRangeFixFilterImpl whatever interface type the caller asks for.
            /// </summary>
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

            public void ToMutableObject(out IDateTimeRangeFixFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            


            /// <summary>
            /// Unlike Equals, which checks only ObjectId, this compares content: it returns false
            /// for a snapshot of another type, then checks properties and then values, and the
            /// &amp;&amp; stops at the first mismatch.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                var dateTimeRangeFixFilterSnapshot = obj as IDateTimeRangeFixFilterSnapshot;
                if(dateTimeRangeFixFilterSnapshot == null) return false;

                return ArePropertiesContentEqualWith(dateTimeRangeFixFilterSnapshot) &&
                       AreFilterValuesEqualWith(dateTimeRangeFixFilterSnapshot);
            }

            /// <summary>
            /// ObjectId is one of the compared properties, so two snapshots with the same settings
            /// but different ids are not content-equal.
            /// </summary>
            private bool ArePropertiesContentEqualWith(IDateTimeRangeFixFilterSnapshot other)
            {
                if (other == null) throw new ArgumentException(nameof(other));

                return ObjectId.Equals(other.ObjectId) &&
                    Name.Equals(other.Name) &&
                    DataType.Equals(other.DataType) &&
                    Scope.Equals(other.Scope) &&
                    IsRequired == other.IsRequired &&
                    FilterClause.Equals(other.FilterClause);
            }

            /// <summary>
            /// Matches values by ObjectId rather than by position, after a quick count check. For
            /// example, this [A(id1), B(id2)] against other [B(id2), A(id1)]: the counts are 2 and
            /// 2, each id is found, and if both items match the result is true even though the
            /// order differs.
            /// </summary>
            private bool AreFilterValuesEqualWith(IDateTimeRangeFixFilterSnapshot other)
            {
                if (other == null) throw new ArgumentException(nameof(other));

                if (Values.Count != other.Values.Count)
                    return false;

                foreach (var value in Values)
                {
                    // FirstOrDefault returns null when no tuple in the other snapshot carries this
                    // ObjectId, which ends the comparison as not equal.
                    var otherValue = other.Values.FirstOrDefault(x => x.ObjectId.Equals(value.ObjectId));
                    if (otherValue == null)
                        return false;

                    // Both items of the pair must match; checking only one would let tuples with a
                    // differing second item count as equal.
                    if (!value.Item1.Equals(otherValue.Item1)) return false;
                    if (!value.Item2.Equals(otherValue.Item2)) return false;
                }
                return true;
            }

            /// <summary>
            /// As on the mutable filter, the as cast turns objects of other types into null and so
            /// into false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IFixRangeFilterSnapshot);
            }

            /// <summary>
            /// Identity equality by ObjectId only; use IsContentEqualWith to compare values.
            /// </summary>
            public bool Equals(IFixRangeFilterSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IDateTimeRangeFixFilterSnapshot)}" +
                       $"[{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"Name={Name}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Values)}={Values.Count}]";
            }
        }



        #endregion


        #region Dependency

        /// <summary>
        /// A mutable dependency: a name, two flags, a collection of dependency fields and a
        /// collection of dependency associations.
        /// </summary>
        private sealed class DependencyImpl :
            BasePackageManagementObject, IDependency
        {
            /// <summary>
            /// Created once per instance with an initializer and never replaced; outside code reads
            /// it only through DependencyFields.
            /// </summary>
            private BaseDependencyFieldCollection<IDependencyField> DependencyFieldCollection { get; }
                = new BaseDependencyFieldCollection<IDependencyField>();

            /// <summary>
            /// Like the field collection, it is fixed per instance and exposed read-only through
            /// DependencyAssociations.
            /// </summary>
            private DependencyAssocationCollection DependencyAssocationCollection { get; }
                = new DependencyAssocationCollection();

            /// <summary>
            /// Defaults: AutoDetectVariableField is true, UseBetween is false, Name stays null and
            /// both collections start empty.
            /// </summary>
            public DependencyImpl(Guid objectId)
                : base(objectId)
            {
                AutoDetectVariableField = true;
                UseBetween = false;
            }

            /// <summary>
            /// Gives each new dependency a fresh random Guid as its ObjectId.
            /// </summary>
            public DependencyImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable dependency from a snapshot: it copies the name and flags, then
            /// converts each child snapshot back to a mutable object with AsMutableList and adds
            /// the results to the two collections.
            /// </summary>
            internal DependencyImpl(IDependencySnapshot dependencySnapshot)
                : base(dependencySnapshot)
            {
                Name = dependencySnapshot.Name;
                UseBetween = dependencySnapshot.UseBetween;
                AutoDetectVariableField = dependencySnapshot.AutoDetectVariableField;
                DependencyFieldCollection.Add(
                    dependencySnapshot.DependencyFields
                    .AsMutableList<IDependencyFieldSnapshot, IDependencyField>());
                DependencyAssocationCollection.Add(
                    dependencySnapshot.DependencyAssociations
                    .AsMutableList<IDependencyAssociationSnapshot,IDependencyAssociation>());
            }

			 public string Name { get; set; }

            public bool UseBetween { get; set; }

            public bool AutoDetectVariableField { get; set; }

            public ReadOnlyCollection<IDependencyField> DependencyFields
            {
                get { return DependencyFieldCollection.Values; }
            }

            public ReadOnlyCollection<IDependencyAssociation> DependencyAssociations
            {
                get { return DependencyAssocationCollection.Values; }
            }

            /// <summary>
            /// Searches depth-first: itself, then every dependency field, then every association,
            /// returning the first non-null result or null.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (var dependencyField in DependencyFields)
                {
                    IObject searchedObject = dependencyField.GetObjectByObjectId(objectId);
                    if (searchedObject != null)
                        return searchedObject;
                }

                foreach (var dependencyAssociation in DependencyAssociations)
                {
                    IObject searchedObject = dependencyAssociation.GetObjectByObjectId(objectId);
                    if (searchedObject != null)
                        return searchedObject;
                }

                return null;
            }

            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// The Add and Remove overloads for fields and associations forward to their own
            /// collections, so rules on null or duplicate items come from those collections.
            /// </summary>
            public void Add(IDependencyField dependencyField)
            {
                DependencyFieldCollection.Add(dependencyField);
            }

            public void Add(IList<IDependencyField> dependencyFields)
            {
                DependencyFieldCollection.Add(dependencyFields);
            }

            public void Remove(IDependencyField dependencyField)
            {
                DependencyFieldCollection.Remove(dependencyField);
            }

            public void Remove(IList<IDependencyField> dependencyFields)
            {
                DependencyFieldCollection.Remove(dependencyFields);
            }

            /// <summary>
            /// Empties only the field collection; the associations are left as they are.
            /// </summary>
            public void RemoveAllDependencyFields()
            {
                DependencyFieldCollection.Clear();
            }

            public void Add(IDependencyAssociation dependencyAssociation)
            {
                DependencyAssocationCollection.Add(dependencyAssociation);
            }

            public void Add(IList<IDependencyAssociation> dependencyAssociations)
            {
                DependencyAssocationCollection.Add(dependencyAssociations);
            }

            public void Remove(IDependencyAssociation dependencyAssociation)
            {
                DependencyAssocationCollection.Remove(dependencyAssociation);
            }

            public void Remove(IList<IDependencyAssociation> dependencyAssociations)
            {
                DependencyAssocationCollection.Remove(dependencyAssociations);
            }

            /// <summary>
            /// Empties only the association collection; the fields are left as they are.
            /// </summary>
            public void RemoveAllDependencyAssiciations()
            {
                DependencyAssocationCollection.Clear();
            }

            /// <summary>
            /// Delegates to DependencyValidator; ToImmutable runs this before it builds a snapshot.
            /// </summary>
            public override void Validate()
            {
                DependencyValidator.Validate(this);
            }

            /// <summary>
            /// Each call validates and then builds a new DependencySnapshotImpl whose field and
            /// association lists are converted with AsImmutableList.
            /// </summary>
            public IDependencySnapshot ToImmutable()
            {
                Validate();
                return new DependencySnapshotImpl(this);
            }

            /// <summary>
            /// Both out overloads route through ToImmutable(), so validation is never skipped.
            /// </summary>
            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDependencySnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// The as cast makes objects that are not IDependency compare unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDependency);
            }

            /// <summary>
            /// Equality goes by ObjectId only, so two dependencies with different fields but the
            /// same id are equal.
            /// </summary>
            public bool Equals(IDependency obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Hashes ObjectId, matching Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Shows counts of fields and associations, not their contents.
            /// </summary>
            public override String ToString()
            {
                return $"{nameof(IDependency)}" +
                       $"[{nameof(ObjectId)}={ObjectId}," +
                       $"Name={Name}," +
                       $"{nameof(UseBetween)}={UseBetween}," +
                       $"{nameof(AutoDetectVariableField)}={AutoDetectVariableField}," +
                       $"{nameof(DependencyFields)}={DependencyFields.Count}," +
                       $"{nameof(DependencyAssociations)}={DependencyAssociations.Count}]";
            }
        }

        private sealed partial class DependencySnapshotImpl :
            BasePackageManagementObjectSnapshot, IDependencySnapshot
        {
            /// <summary>
            /// Copies the name and flags and wraps converted snapshots of each child in read-only
            /// collections.
            /// </summary>
            internal DependencySnapshotImpl(IDependency dependency)
                : base(dependency)
            {
                Name = dependency.Name;
                UseBetween = dependency.UseBetween;
                AutoDetectVariableField = dependency.AutoDetectVariableField;
                DependencyFields = new ReadOnlyCollection<IDependencyFieldSnapshot>(
                    dependency.DependencyFields
                    .AsImmutableList<IDependencyField,IDependencyFieldSnapshot>());
                DependencyAssociations = new ReadOnlyCollection<IDependencyAssociationSnapshot>(
                    dependency.DependencyAssociations.
                    AsImmutableList<IDependencyAssociation, IDependencyAssociationSnapshot>());
            }

            /// <summary>
            /// All properties here are get-only and set once in the constructor.
            /// </summary>
            public string Name { get; }

            public bool UseBetween { get; }

            public bool AutoDetectVariableField { get; }

            public ReadOnlyCollection<IDependencyFieldSnapshot> DependencyFields { get; }

            public ReadOnlyCollection<IDependencyAssociationSnapshot> DependencyAssociations { get; }

            /// <summary>
            /// Same search order as DependencyImpl: itself, then fields, then associations.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (var dependencyField in DependencyFields)
                {
                    IImmutableObject searchedObject = dependencyField.GetObjectByObjectId(objectId);
                    if (searchedObject != null)
                        return searchedObject;
                }

                foreach (var dependencyAssociation in DependencyAssociations)
                {
                    IImmutableObject searchedObject = dependencyAssociation.GetObjectByObjectId(objectId);
                    if (searchedObject != null)
                        return searchedObject;
                }

                return null;
            }

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Returns a new DependencyImpl built from this snapshot on every call.
            /// </summary>
            public IDependency ToMutableObject()
            {
                return new DependencyImpl(this);
            }

            /// <summary>
            /// Both out overloads route through ToMutableObject(), so the result is always a
            /// DependencyImpl.
            /// </summary>
            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDependency mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Compares in a fixed order and stops at the first difference: the type check, then
            /// properties, then dependency fields, then associations.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                var dependencySnapshot = obj as IDependencySnapshot;

                if (dependencySnapshot == null)
                    return false;

                if (!ArePropertiesContentEqualWith(dependencySnapshot))
                    return false;

                if (!AreDependencyFieldsContentEqualWith(dependencySnapshot))
                    return false;

                return AreDependencyAssociationsEqualWith(dependencySnapshot);
            }


            /// <summary>
            /// ObjectId is compared along with the name and both flags, so only snapshots of the
            /// same object can be content-equal.
            /// </summary>
            private bool ArePropertiesContentEqualWith(IDependencySnapshot other)
            {
                if (other == null) throw new ArgumentException(nameof(other));

                return ObjectId.Equals(other.ObjectId) &&
                       Name.Equals(other.Name) &&
                       UseBetween == other.UseBetween &&
                       AutoDetectVariableField == other.AutoDetectVariableField;
            }
            #endregion
        }
    }
}
