/*
 * Defines mutable and immutable pairs for three package-management objects: a predefined input
 * filter template download information table, a schedule filter and a script filter. Each mutable
 * class validates itself in ToImmutable and then builds a snapshot from its current values. Each
 * snapshot's ToMutableObject builds a fresh mutable object from itself. Both sides treat identity
 * equality and hashing as ObjectId only, while snapshots also offer IsContentEqualWith for a
 * value-by-value comparison. Accept hands each object to the matching Visit overload of a visitor.
 */
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Validators;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace fentaVel.Common.Models.Packagemanagement
{
    public static partial class PackageManagementFactory
    {
        #region IPredefinedInputFilterTemplateDownloadInformationTable

        private sealed partial class PredefinedInputFilterTemplateDownloadInformationTableImpl : BasePackageManagementObject, IPredefinedInputFilterTemplateDownloadInformationTable
        {
            /// <summary>
            /// Rebuilds a mutable table from a snapshot; the base constructor receives the
            /// snapshot, and the table-specific values are copied below.
            /// </summary>
            internal PredefinedInputFilterTemplateDownloadInformationTableImpl(IPredefinedInputFilterTemplateDownloadInformationTableSnapshot obj)
                : base(obj)
            {
                // Goes through the Name setter, so the stored value is upper-cased again; a
                // snapshot name is normally already upper-case, so this is then a no-op.
                Name = obj.Name;
                Filter = obj.Filter;

                // Fields reads back FieldCollection.Values, so whatever is added here is what
                // Fields later exposes.
                FieldCollection.Add(obj.Fields);
            }

            #region IPredefinedInputFilterTemplateDownloadInformationTable

            /// <summary>
            /// Every assignment is normalised with ToUpperInvariant, e.g. "orders" is stored as
            /// "ORDERS"; the invariant culture keeps the result the same on any machine culture,
            /// and null stays null because of the ?. operator.
            /// </summary>
            public string Name
            {
                get => _name;
                set => _name = value?.ToUpperInvariant();
            }
            public string Filter { get; set; }

            /// <summary>
            /// Read-only view: callers cannot change the list through Fields and must use Add
            /// instead.
            /// </summary>
            public ReadOnlyCollection<string> Fields { get => FieldCollection.Values; }

            public override void Accept(IPackageManagementObjectVisitor visitor) => visitor.Visit(this);

            /// <summary>
            /// Appends to the same FieldCollection that the constructor fills, so fields from a
            /// snapshot and fields added later end up in one list.
            /// </summary>
            public void Add(IList<string> fields) => FieldCollection.Add(fields);
            #endregion

            #region IPackageManagementObject

            public override void Validate() { }

            /// <summary>
            /// Validate runs before the snapshot is built, so a snapshot is only produced when
            /// validation does not throw; each call returns a new snapshot instance.
            /// </summary>
            public IPredefinedInputFilterTemplateDownloadInformationTableSnapshot ToImmutable()
            {
                Validate();
                return new PredefinedInputFilterTemplateDownloadInformationTableSnapshotImpl(this);
            }

            /// <summary>
            /// Both out overloads delegate to the typed ToImmutable, so callers holding only a base
            /// interface still get validation and the same snapshot type.
            /// </summary>
            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable) => immutable = ToImmutable();
            public void ToImmutable(out IPredefinedInputFilterTemplateDownloadInformationTableSnapshot immutable) => immutable = ToImmutable();

            #endregion

            #region object

            /// <summary>
            /// Equality is identity by ObjectId alone: two tables with the same ObjectId but
            /// different Name, Filter or Fields compare equal.
            /// </summary>
            public override bool Equals(object obj) => obj is null ? false : Equals(obj as IPredefinedInputFilterTemplateDownloadInformationTable);
            public bool Equals(IPredefinedInputFilterTemplateDownloadInformationTable obj) => obj is null ? false : ObjectId.Equals(obj.ObjectId);
            /// <summary>
            /// Only ObjectId feeds the hash, so the hash stays the same while Name, Filter or
            /// Fields change after the object is placed in a hash-based collection.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();
            public override string ToString()
            {
                // Prints the number of fields, not their names, to keep the text short.
                return $"{nameof(IPredefinedInputFilterTemplateDownloadInformationTable)}[{nameof(ObjectId)}={ObjectId},Name={Name},Filter={Filter},{nameof(Fields)}={Fields.Count}]";
            }

            #endregion
        }

        /// <summary>
        /// Read-only counterpart of the table; all values are fixed at construction and exposed
        /// through get-only properties.
        /// </summary>
        private sealed class PredefinedInputFilterTemplateDownloadInformationTableSnapshotImpl : BasePackageManagementObjectSnapshot, IPredefinedInputFilterTemplateDownloadInformationTableSnapshot
        {
            internal PredefinedInputFilterTemplateDownloadInformationTableSnapshotImpl(IPredefinedInputFilterTemplateDownloadInformationTable obj)
                : base(obj)
            {
                Name = obj.Name;
                Filter = obj.Filter;
                // Takes the mutable object's field list and wraps it in another
                // ReadOnlyCollection, so the snapshot offers no way to add or remove fields.
                Fields = new ReadOnlyCollection<string>(obj.Fields);            
            }

            #region IPredefinedInputFilterTemplateDownloadInformationTableSnapshot

            public string Name { get; }
            public string Filter { get; }

            public ReadOnlyCollection<string> Fields { get; }

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor) => visitor.Visit(this);

            #endregion

            #region IConvertableFilter

            /// <summary>
            /// Creates a new mutable table each call, passing this snapshot to the constructor that
            /// copies Name, Filter and Fields back.
            /// </summary>
            public IPredefinedInputFilterTemplateDownloadInformationTable ToMutableObject() => new PredefinedInputFilterTemplateDownloadInformationTableImpl(this);
            public void ToMutableObject(out IPredefinedInputFilterTemplateDownloadInformationTable mutableObject) => mutableObject = ToMutableObject();

            #endregion

            #region BasePackageManagementObjectSnapshot

            public override void ToMutableObject(out IPackageManagementObject mutableObject) => mutableObject = ToMutableObject();

            /// <summary>
            /// Returns false for any snapshot of another type; otherwise the checks short-circuit,
            /// so the field lists are only compared when ObjectId, Name and Filter already match.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                return obj is IPredefinedInputFilterTemplateDownloadInformationTableSnapshot other
                    && ArePropertiesContentEqualWith(other)
                    && AreFieldsContentEqualWith(other);
            }

            private bool ArePropertiesContentEqualWith(IPredefinedInputFilterTemplateDownloadInformationTableSnapshot other)
            {
                // The pattern match in IsContentEqualWith never passes null, so this throw only
                // matters for other callers; the ArgumentException message is the text "other".
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // Name and Filter must be non-null here because Equals is called on them; string
                // comparison is ordinal and case-sensitive.
                return ObjectId.Equals(other.ObjectId)
                    && Name.Equals(other.Name)
                    && Filter.Equals(other.Filter)
                    ;
            }

            private bool AreFieldsContentEqualWith(IPredefinedInputFilterTemplateDownloadInformationTableSnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // Order is ignored: each local field only needs to appear somewhere in the other
                // list. For example, [A, B] and [B, A] are equal, and [A, A] and [A, B] also count
                // as equal because the counts match (2 and 2) and A is found in the other list
                // both times. Each Contains is a linear search, so the cost grows with the square
                // of the field count.
                if (Fields.Count != other.Fields.Count) { return false; }
                foreach (var fieldName in Fields)
                {
                    if (!other.Fields.Contains(fieldName)) { return false; }
                }

                return true;
            }
            #endregion

            #region object

            /// <summary>
            /// Like the mutable class, snapshot equality and hashing use ObjectId only; use
            /// IsContentEqualWith to compare values.
            /// </summary>
            public override bool Equals(object obj) => obj is null ? false : Equals(obj as IPredefinedInputFilterTemplateDownloadInformationTableSnapshot);
            public bool Equals(IPredefinedInputFilterTemplateDownloadInformationTableSnapshot obj) => obj is null ? false : ObjectId.Equals(obj.ObjectId);
            public override int GetHashCode() => ObjectId.GetHashCode();
            public override string ToString()
            {
                return $"{nameof(IPredefinedInputFilterTemplateDownloadInformationTableSnapshot)}[{nameof(ObjectId)}={ObjectId},Name={Name},Filter={Filter},{nameof(Fields)}={Fields.Count}]";
            }

            #endregion

        }

        #endregion

        #region IScheduleFilter

        /// <summary>
        /// Mutable schedule filter. DataType, Scope and FilterClause have no setters, so only Name
        /// and IsRequired can change after construction.
        /// </summary>
        private sealed class ScheduleFilterImpl : BasePackageManagementObject, IScheduleFilter
        {

            /// <summary>
            /// Fixes the defaults for a new schedule filter: a global, optional date filter that
            /// uses a Between clause. Name stays null until it is set.
            /// </summary>
            public ScheduleFilterImpl(Guid objectId) : base(objectId)
            {
                DataType = Models.PackageDataStructures.EFieldDataType.Date;
                Scope = Models.PackageDataStructures.EFilterScope.Global;
                FilterClause = Models.PackageDataStructures.EFilterClause.Between;
                IsRequired = false;
            }

            /// <summary>
            /// Creates a filter with a new random ObjectId.
            /// </summary>
            public ScheduleFilterImpl() : this(Guid.NewGuid()) { }

            /// <summary>
            /// Copies every value from the snapshot, including the get-only DataType, Scope and
            /// FilterClause, so a snapshot that differs from the defaults keeps those values.
            /// </summary>
            internal ScheduleFilterImpl(IScheduleFilterSnapshot snapshot)
                : base(snapshot)
            {
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
                FilterClause = snapshot.FilterClause;
            }

            #region IScheduleFilter

            public string Name { get; set; }
            public Models.PackageDataStructures.EFieldDataType DataType { get; }
            public Models.PackageDataStructures.EFilterScope Scope { get; }
            public bool IsRequired { get; set; }

            public Models.PackageDataStructures.EFilterClause FilterClause { get; }

            #endregion

            #region IFilterDataStructure

            /// <summary>
            /// Constant, so a mutable schedule filter always reports the Schedule filter type
            /// whatever its other values.
            /// </summary>
            public Models.PackageDataStructures.EFilterType FilterType { get => Models.PackageDataStructures.EFilterType.Schedule; }

            public override void Accept(IPackageManagementObjectVisitor visitor) => visitor.Visit(this);

            #endregion

            #region IPackageManagementObject

            /// <summary>
            /// The checks are in ScheduleFilterValidator; ToImmutable calls this first, so its
            /// failures surface when a snapshot is requested.
            /// </summary>
            public override void Validate() => ScheduleFilterValidator.Validate(this);

            public IScheduleFilterSnapshot ToImmutable()
            {
                Validate();
                return new ScheduleFilterSnapshotImpl(this);
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable) => immutable = ToImmutable();
            /// <summary>
            /// Lets code working with the general filter interfaces get a schedule snapshot without
            /// casting; like the other overloads, it goes through ToImmutable and therefore through
            /// validation.
            /// </summary>
            public void ToImmutable(out IFilterSnapshot immutable) => immutable = ToImmutable();
            public void ToImmutable(out IScheduleFilterSnapshot immutable) => immutable = ToImmutable();

            #endregion

            #region object

            public override bool Equals(object obj) => obj is null ? false : Equals(obj as IScheduleFilter);
            public bool Equals(IScheduleFilter obj) => obj is null ? false : ObjectId.Equals(obj.ObjectId);
            public override int GetHashCode() => ObjectId.GetHashCode();
            public override string ToString()
            {
                return $"{nameof(IScheduleFilter)}[{nameof(ObjectId)}={ObjectId},{nameof(FilterType)}={FilterType},{nameof(Name)}={Name},{nameof(DataType)}={DataType},{nameof(Scope)}={Scope},{nameof(IsRequired)}={IsRequired},{nameof(FilterClause)}={FilterClause}]";
            }

            #endregion

        }

        /// <summary>
        /// Name, DataType, Scope and IsRequired come from the base filter snapshot, which receives
        /// the mutable filter; only FilterClause is captured in this class.
        /// </summary>
        private sealed class ScheduleFilterSnapshotImpl : BasePackageManagementFilterSnapshot, IScheduleFilterSnapshot
        {
            internal ScheduleFilterSnapshotImpl(IScheduleFilter scheduleFilter)
                : base(scheduleFilter)
            {
                FilterClause = scheduleFilter.FilterClause;
            }

            #region IScheduleFilterSnapshot

            public Models.PackageDataStructures.EFilterClause FilterClause { get; }

            #endregion

            #region BaseFilterSnapshot

            /// <summary>
            /// Must match ScheduleFilterImpl.FilterType so that the filter type stays the same in
            /// both directions of conversion.
            /// </summary>
            public override Models.PackageDataStructures.EFilterType FilterType { get => Models.PackageDataStructures.EFilterType.Schedule; }

            #region ISnapshotableObject

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor) => visitor.Visit(this);
            #endregion

            #endregion

            #region IConvertableFilter

            /// <summary>
            /// Each call builds a separate mutable filter from this snapshot; changing that filter
            /// does not touch the snapshot.
            /// </summary>
            public IScheduleFilter ToMutableObject() => new ScheduleFilterImpl(this);
            public override void ToMutableObject(out IPackageManagementObject mutableObject) => mutableObject = ToMutableObject();

            public override void ToMutableObject(out IFilter mutableObject) => mutableObject = ToMutableObject();
            public void ToMutableObject(out IScheduleFilter mutableObject) => mutableObject = ToMutableObject();

            #endregion

            #region BasePackageManagementObjectSnapshot

            /// <summary>
            /// Returns false for non-schedule snapshots and compares values for the rest.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                return obj is IScheduleFilterSnapshot other
                    && ArePropertiesContentEqualWith(other);
            }

            private bool ArePropertiesContentEqualWith(IScheduleFilterSnapshot other)
            {

                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // Compares all six values; Name must be non-null because Equals is called on it,
                // while the enums and the bool cannot be null.
                return ObjectId.Equals(other.ObjectId)
                    && Name.Equals(other.Name)
                    && DataType.Equals(other.DataType)
                    && Scope.Equals(other.Scope)
                    && IsRequired == other.IsRequired
                    && FilterClause.Equals(other.FilterClause)
                    ;
            }

            #endregion

            #region object

            public override bool Equals(object obj) => obj is null ? false : Equals(obj as IScheduleFilterSnapshot);
            public bool Equals(IScheduleFilterSnapshot obj) => obj is null ? false : ObjectId.Equals(obj.ObjectId);
            public override int GetHashCode() => ObjectId.GetHashCode();
            public override string ToString()
            {
                return $"{nameof(IScheduleFilterSnapshot)}[{nameof(ObjectId)}={ObjectId},{nameof(FilterType)}={FilterType},{nameof(Name)}={Name},{nameof(DataType)}={DataType},{nameof(Scope)}={Scope},{nameof(IsRequired)}={IsRequired},{nameof(FilterClause)}={FilterClause}]";
            }

            #endregion

        }

        #endregion

        #region IScriptFilter

        /// <summary>
        /// Mutable script filter. Like the schedule filter, DataType and Scope are set only by the
        /// constructors, while Name, IsRequired and Script can be changed.
        /// </summary>
        private sealed class ScriptFilterImpl : BasePackageManagementObject, IScriptFilter
        {

            /// <summary>
            /// A new script filter is global, optional and uses the All field data type. Name and
            /// Script stay null until they are assigned.
            /// </summary>
            public ScriptFilterImpl(Guid objectId) : base(objectId)
            {
                Scope = Models.PackageDataStructures.EFilterScope.Global;
                DataType = Models.PackageDataStructures.EFieldDataType.All;
                IsRequired = false;
            }

            public ScriptFilterImpl() : this(Guid.NewGuid()) { }

            /// <summary>
            /// Copies the snapshot's values, including the get-only DataType and Scope, so a round
            /// trip through a snapshot keeps them.
            /// </summary>
            internal ScriptFilterImpl(IScriptFilterSnapshot snapshot)
                : base(snapshot)
            {
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
                Script = snapshot.Script;
            }

            #region IScriptFilter

            public string Name { get; set; }
            public Models.PackageDataStructures.EFieldDataType DataType { get; }
            public Models.PackageDataStructures.EFilterScope Scope { get; }
            public bool IsRequired { get; set; }
            public string Script { get; set; }

            #endregion

            #region IFilterDataStructure

            public Models.PackageDataStructures.EFilterType FilterType { get => Models.PackageDataStructures.EFilterType.Script; }

            public override void Accept(IPackageManagementObjectVisitor visitor) => visitor.Visit(this);

            #endregion

            #region IPackageManagementObject

            /// <summary>
            /// ToImmutable calls this first, so checks from ScriptFilterValidator run before any
            /// snapshot exists.
            /// </summary>
            public override void Validate() => ScriptFilterValidator.Validate(this);

            /// <summary>
            /// Returns a new snapshot each call; edits made afterwards to this filter are not
            /// reflected in snapshots already taken.
            /// </summary>
            public IScriptFilterSnapshot ToImmutable()
            {
                Validate();
                return new ScriptFilterSnapshotImpl(this);
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable) => immutable = ToImmutable();
            public void ToImmutable(out IFilterSnapshot immutable) => immutable = ToImmutable();
            public void ToImmutable(out IScriptFilterSnapshot immutable) => immutable = ToImmutable();

            #endregion

            #region object

            /// <summary>
            /// Identity equality by ObjectId, as in the other mutable classes; Script and Name are
            /// ignored here.
            /// </summary>
            public override bool Equals(object obj) => obj is null ? false : Equals(obj as IScriptFilter);
            public bool Equals(IScriptFilter obj) => obj is null ? false : ObjectId.Equals(obj.ObjectId);
            public override int GetHashCode() => ObjectId.GetHashCode();
            public override string ToString()
            {
                return $"{nameof(IScriptFilter)}[{nameof(ObjectId)}={ObjectId},{nameof(FilterType)}={FilterType},{nameof(Name)}={Name},{nameof(DataType)}={DataType},{nameof(Scope)}={Scope},{nameof(IsRequired)}={IsRequired},{nameof(Script)}={Script}]";
            }

            #endregion

        }

        private sealed partial class ScriptFilterSnapshotImpl : BasePackageManagementFilterSnapshot, IScriptFilterSnapshot
        {
            /// <summary>
            /// Only Script is captured here; the shared filter values are taken by the base
            /// snapshot constructor.
            /// </summary>
            internal ScriptFilterSnapshotImpl(IScriptFilter scriptFilter)
                : base(scriptFilter)
            {
                Script = scriptFilter.Script;
            }

            #region IScriptFilterSnapshot

            public string Script { get; }

            #endregion

            #region BaseFilterSnapshot

            /// <summary>
            /// Kept in step with ScriptFilterImpl.FilterType so the filter type does not change
            /// across conversions.
            /// </summary>
            public override Models.PackageDataStructures.EFilterType FilterType { get => Models.PackageDataStructures.EFilterType.Script; }

            #region ISnapshotableObject

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor) => visitor.Visit(this);
            #endregion

            #endregion

            #region IConvertableFilter

            /// <summary>
            /// Builds a fresh mutable filter through the internal copy constructor, so the new
            /// filter starts with this snapshot's values.
            /// </summary>
            public IScriptFilter ToMutableObject() => new ScriptFilterImpl(this);
            public override void ToMutableObject(out IPackageManagementObject mutableObject) => mutableObject = ToMutableObject();

            public override void ToMutableObject(out IFilter mutableObject) => mutableObject = ToMutableObject();
            public void ToMutableObject(out IScriptFilter mutableObject) => mutableObject = ToMutableObject();

            #endregion

            #region BasePackageManagementObjectSnapshot

            /// <summary>
            /// Only another script snapshot can be content-equal; any other snapshot type yields
            /// false without running the value checks.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                return obj is IScriptFilterSnapshot other
                    && ArePropertiesContentEqualWith(other);
            }

            private bool ArePropertiesContentEqualWith(IScriptFilterSnapshot other)
            {

                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // Name and Script must be non-null, because Equals is called on them; both are
                // compared ordinally and case-sensitively.
                return ObjectId.Equals(other.ObjectId)
                    && Name.Equals(other.Name)
                    && DataType.Equals(other.DataType)
                    && Scope.Equals(other.Scope)
                    && IsRequired == other.IsRequired
                    && Script.Equals(other.Script)
                    ;
            }

            #endregion

            #region object

            /// <summary>
            /// Identity comparison by ObjectId only, matching GetHashCode below, so
            /// content-different snapshots with one ObjectId are equal here.
            /// </summary>
            public override bool Equals(object obj) => obj is null ? false : Equals(obj as IScriptFilterSnapshot);
            public bool Equals(IScriptFilterSnapshot obj) => obj is null ? false : ObjectId.Equals(obj.ObjectId);
            public override int GetHashCode() => ObjectId.GetHashCode();
            #endregion

        }

        #endregion
    }
}
