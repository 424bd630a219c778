/*
 * Models string filters as pairs of a mutable object and an immutable snapshot, all as private
 * classes nested in the static factory. A mutable filter starts either with a Guid and fixed
 * defaults (string data, global scope, required) or as a copy of a snapshot through an internal
 * constructor. ToImmutable runs the matching validator first and then passes the object to a
 * snapshot constructor, while a snapshot's ToMutableObject goes the other way and builds a new
 * mutable object each time. Equals and GetHashCode rest on ObjectId alone, whereas snapshots offer
 * IsContentEqualWith to compare field content. The Accept methods upcast to IFilter or
 * IFilterSnapshot, so one visitor overload serves each side.
 */
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Models.Packagemanagement.Validators;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.Models.Packagemanagement
{
    public static partial class PackageManagementFactory
    {
        private sealed partial class ScriptFilterSnapshotImpl : BasePackageManagementFilterSnapshot, IScriptFilterSnapshot
        {
            #region << 'ToString()' >> -------------------------------------------------------------

            /// <summary>
            /// Builds a bracketed name=value list of the shared filter fields followed by Script.
            /// The property names are written as literal strings inside the interpolations, so
            /// renaming a property does not change this output.
            /// </summary>
            public override string ToString()
            {
                return
                    "IScriptFilterSnapshot["
                    + $"{"ObjectId"}={ObjectId},"
                    + $"{"FilterType"}={FilterType},"
                    + $"{"Name"}={Name},"
                    + $"{"DataType"}={DataType},"
                    + $"{"Scope"}={Scope},"
                    + $"{"IsRequired"}={IsRequired},"
                    + $"{"Script"}={Script}"
                    + "]";
            }

            #endregion >> --------------------------------------------------------------------------
        }

        /// <summary>
        /// Mutable filter of kind StringEmpty. It carries no clause and no values, so its state is
        /// the id, a Name and three settings that cannot change after construction.
        /// </summary>
        private sealed class StringEmptyFilterImpl : BasePackageManagementObject, IStringEmptyFilter
        {
            #region << Constructors >>

            /// <summary>
            /// Default settings are String data, Global scope and required. Name is not assigned
            /// here, so it stays null until a caller sets it.
            /// </summary>
            public StringEmptyFilterImpl(Guid objectId) : base(objectId)
            {
                // default value constructor
                DataType = EFieldDataType.String;
                Scope = EFilterScope.Global;
                IsRequired = true;
            }

            /// <summary>
            /// Generates a new Guid, so each instance made this way gets its own ObjectId and, by
            /// the Equals below, is unequal to every other instance made this way.
            /// </summary>
            public StringEmptyFilterImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Used by the snapshot's ToMutableObject. It passes the snapshot to the base
            /// constructor and copies the four filter fields, so a snapshot-to-mutable round trip
            /// keeps them. The get-only DataType, Scope and IsRequired can be assigned only here or
            /// in the default constructor.
            /// </summary>
            internal StringEmptyFilterImpl(IStringEmptyFilterSnapshot snapshot) : base(snapshot)
            {
                // mutable copy create constructor
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
            }

            #endregion << --------------------------------------------------------------------

            #region >> 'IStringEmptyFilter' members << ---------------------------------------

            /// <summary>
            /// The only member a caller can change after construction.
            /// </summary>
            public string Name { get; set; }

            public EFieldDataType DataType { get; }

            public EFilterScope Scope { get; }

            public bool IsRequired { get; }

            /// <summary>
            /// Computed on every read, so the kind always matches the class. The snapshot class
            /// reports the same value, so both sides of a round trip agree.
            /// </summary>
            public EFilterType FilterType { get => EFilterType.StringEmpty; }

            #endregion >> ----------------------------------------------------------------------

            #region >> 'BasePackageManagementObject' overrides << ----------------------------

            /// <summary>
            /// The upcast to IFilter selects the visitor's general filter overload. A visitor can
            /// tell the filter kinds apart through FilterType.
            /// </summary>
            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit((IFilter)this);
            }

            /// <summary>
            /// Delegates to a static validator. ToImmutable calls this first, so a snapshot is
            /// built only after the validator has run on the current state.
            /// </summary>
            public override void Validate()
            {
                StringEmptyFilterValidator.Validate(this);
            }

            #endregion -------------------------------------------------------------------------

            #region >> 'ToImmutable()' methods << ----------------------------------------------

            /// <summary>
            /// The out overloads below all route through this typed method, so validation runs on
            /// every path to a snapshot, whatever interface the caller holds.
            /// </summary>
            public IStringEmptyFilterSnapshot ToImmutable()
            {
                Validate();

                return new StringEmptyFilterSnapshotImpl(this);
            }

            /// <summary>
            /// Each out overload only stores the result of the typed ToImmutable, which lets
            /// callers ask for the snapshot as any of its interface types.
            /// </summary>
            public void ToImmutable(out IFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IStringEmptyFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion -------------------------------------------------------------------------

            #region << 'Equals()' >> --------------------------------------------------------------

            /// <summary>
            /// The `as` cast yields null for objects that do not implement IStringEmptyFilter, and
            /// the typed Equals turns that null into false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null
                    && (Equals(obj as IStringEmptyFilter));
            }

            /// <summary>
            /// Compares identity only. Two filters with the same ObjectId are equal even when their
            /// Names differ, so editing Name never changes equality.
            /// </summary>
            public bool Equals(IStringEmptyFilter obj)
            {
                return (obj != null)
                    ? ObjectId.Equals(obj.ObjectId)
                    : false;
            }

            #endregion << ---------------------------------------------------------------------

            #region << 'GetHashCode()' >> ---------------------------------------------------------

            /// <summary>
            /// Uses ObjectId only, matching Equals, so equal objects hash alike and a rename does
            /// not change the hash.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion << ---------------------------------------------------------------------

            #region << 'ToString()' >> -------------------------------------------------------------

            /// <summary>
            /// Same literal-name format as the snapshot's ToString. Only the leading interface name
            /// differs, so mutable and immutable objects can be told apart in output.
            /// </summary>
            public override string ToString()
            {
                return
                    "IStringEmptyFilter["
                    + $"{"ObjectId"}={ObjectId},"
                    + $"{"FilterType"}={FilterType},"
                    + $"{"Name"}={Name},"
                    + $"{"DataType"}={DataType},"
                    + $"{"Scope"}={Scope},"
                    + $"{"IsRequired"}={IsRequired}"
                    + "]";
            }

            #endregion >> --------------------------------------------------------------------------
        }

        /// <summary>
        /// Immutable counterpart of StringEmptyFilterImpl. The shared fields come through the base
        /// snapshot constructor, and this class adds only the kind, the conversions and the
        /// comparisons.
        /// </summary>
        private sealed class StringEmptyFilterSnapshotImpl : BasePackageManagementFilterSnapshot, IStringEmptyFilterSnapshot
        {
            #region << Constructors >>

            /// <summary>
            /// When called from ToImmutable, the validator has already run on the mutable object
            /// before this constructor is reached.
            /// </summary>
            internal StringEmptyFilterSnapshotImpl(IStringEmptyFilter obj) : base(obj)
            {
            }

            #endregion << --------------------------------------------------------------------

            #region >> 'BasePackageManagementFilterSnapshot' overrides << ----------------------

            /// <summary>
            /// Must return the same kind as the mutable class, otherwise FilterType would change
            /// across a round trip.
            /// </summary>
            public override EFilterType FilterType { get => EFilterType.StringEmpty; }

            #endregion -------------------------------------------------------------------------

            #region >> Methods << -------------------------------------------------------------

            /// <summary>
            /// Same upcast pattern as on the mutable side, here toward the snapshot visitor
            /// interface.
            /// </summary>
            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit((IFilterSnapshot)this);
            }

            /// <summary>
            /// Returns a new mutable object on each call, so edits to it never reach this snapshot.
            /// The cast selects the internal copy constructor of the mutable class.
            /// </summary>
            public IStringEmptyFilter ToMutableObject()
            {
                return new StringEmptyFilterImpl((IStringEmptyFilterSnapshot)this);
            }

            /// <summary>
            /// These overrides let callers that hold only a base type get a mutable filter without
            /// knowing the concrete kind. Each one delegates to the typed ToMutableObject.
            /// </summary>
            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IStringEmptyFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #endregion -------------------------------------------------------------------------

            #region << 'IsContentEqualWith()' >> ---------------------------------------------------

            /// <summary>
            /// The type test is the whole comparison. Any IStringEmptyFilterSnapshot gives true,
            /// while null or another snapshot kind gives false because `is` fails on both.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                return obj is IStringEmptyFilterSnapshot;
            }

            #endregion -------------------------------------------------------

            #region << 'Equals()' >> --------------------------------------------------------------

            /// <summary>
            /// Keyed on ObjectId, like the mutable side. Objects that are not
            /// IStringEmptyFilterSnapshot become null through `as` and compare false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null
                    && (Equals(obj as IStringEmptyFilterSnapshot));
            }

            public bool Equals(IStringEmptyFilterSnapshot obj)
            {
                return (obj != null)
                    ? ObjectId.Equals(obj.ObjectId)
                    : false;
            }

            #endregion << ---------------------------------------------------------------------

            #region << 'GetHashCode()' >> ---------------------------------------------------------

            /// <summary>
            /// Uses ObjectId only, matching Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion << ---------------------------------------------------------------------

            #region << 'ToString()' >> -------------------------------------------------------------

            /// <summary>
            /// Same layout as the mutable filter's ToString, under the snapshot's interface name.
            /// </summary>
            public override string ToString()
            {
                return
                    "IStringEmptyFilterSnapshot["
                    + $"{"ObjectId"}={ObjectId},"
                    + $"{"FilterType"}={FilterType},"
                    + $"{"Name"}={Name},"
                    + $"{"DataType"}={DataType},"
                    + $"{"Scope"}={Scope},"
                    + $"{"IsRequired"}={IsRequired}"
                    + "]";
            }

            #endregion >> --------------------------------------------------------------------------
        }

        /// <summary>
        /// Mutable filter of kind StringFix. Besides the fields of the empty filter, it holds a
        /// clause and a list of string values kept in a private collection.
        /// </summary>
        private sealed class StringFixFilterImpl : BasePackageManagementObject, IStringFixFilter
        {
            #region << Private properties >>

            /// <summary>
            /// Created together with the object and never replaced. Every value edit below and the
            /// public Values view go through this one instance.
            /// </summary>
            private StringFilterValuesCollection FilterValues { get; } = new StringFilterValuesCollection();

            #endregion

            #region << Constructors >>

            /// <summary>
            /// Same defaults as the other string filters. FilterClause is left at the default value
            /// of its enum type.
            /// </summary>
            public StringFixFilterImpl(Guid objectId) : base(objectId)
            {
                // default value constructor
                DataType = EFieldDataType.String;
                Scope = EFilterScope.Global;
                IsRequired = true;
            }

            public StringFixFilterImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Besides the shared fields, restores the clause and the values, so a
            /// snapshot-to-mutable round trip keeps all of them.
            /// </summary>
            internal StringFixFilterImpl(IStringFixFilterSnapshot snapshot) : base(snapshot)
            {
                // mutable copy create constructor
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
                FilterClause = snapshot.FilterClause;
                // Goes through the same Add(IList<string>) path a caller would use, because
                // ReadOnlyCollection<string> implements IList<string>. Whatever rules that Add
                // applies therefore also apply when restoring from a snapshot.
                FilterValues.Add(snapshot.Values);
            }

            #endregion << --------------------------------------------------------------------

            #region >> 'IStringFixFilter' members << ---------------------------------------

            public string Name { get; set; }

            public EFieldDataType DataType { get; }

            public EFilterScope Scope { get; }

            public bool IsRequired { get; }

            public EFilterClause FilterClause { get; set; }

            /// <summary>
            /// A read-only view supplied by the collection. Callers change the values only through
            /// the Add, Insert and Remove methods below.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<string> Values
            {
                get => FilterValues.Values;
            }

            public EFilterType FilterType { get => EFilterType.StringFix; }

            #endregion >> ----------------------------------------------------------------------

            #region >> 'BasePackageManagementObject' overrides << ----------------------------

            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit((IFilter)this);
            }

            #endregion -------------------------------------------------------------------------

            #region >> Methods << -------------------------------------------------------------

            /// <summary>
            /// Each editing method forwards to FilterValues unchanged. Add and AddStable stay
            /// separate paths, and how they differ is decided in StringFilterValuesCollection.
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

            /// <summary>
            /// The index goes straight to the collection, so range checks and their failures are
            /// whatever that collection applies.
            /// </summary>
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

            /// <summary>
            /// Runs StringFixFilterValidator on this object. ToImmutable relies on it before
            /// building a snapshot.
            /// </summary>
            public override void Validate()
            {
                StringFixFilterValidator.Validate(this);
            }

            #endregion -------------------------------------------------------------------------

            #region >> 'ToImmutable()' methods << ----------------------------------------------

            /// <summary>
            /// Validates first, then builds the snapshot, which takes the clause and values from
            /// this object at that moment.
            /// </summary>
            public IStringFixFilterSnapshot ToImmutable()
            {
                Validate();

                return new StringFixFitlerSnapshotImpl(this);
            }

            /// <summary>
            /// Four out overloads cover the interface levels (object, filter, fix filter, string
            /// fix filter). Each delegates to the typed ToImmutable, so validation is never
            /// skipped.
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

            public void ToImmutable(out IStringFixFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion -------------------------------------------------------------------------

            #region << 'Equals()' >> --------------------------------------------------------------

            /// <summary>
            /// Compares with any IFixFilter, not only IStringFixFilter, so another fix-filter kind
            /// with the same ObjectId also counts as equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null
                    && (Equals(obj as IFixFilter));
            }

            /// <summary>
            /// Identity by ObjectId only, so clause and values play no part in equality.
            /// </summary>
            public bool Equals(IFixFilter obj)
            {
                return (obj != null)
                    ? ObjectId.Equals(obj.ObjectId)
                    : false;
            }

            #endregion << ---------------------------------------------------------------------

            #region << 'GetHashCode()' >> ---------------------------------------------------------

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion << ---------------------------------------------------------------------

            #region << 'ToString()' >> -------------------------------------------------------------

            /// <summary>
            /// Values are shown as a count, not as content. For example, a filter holding three
            /// strings prints Values=3.
            /// </summary>
            public override string ToString()
            {
                return
                    "IStringFixFilter["
                    + $"{"ObjectId"}={ObjectId},"
                    + $"{"FilterType"}={FilterType},"
                    + $"{"Name"}={Name},"
                    + $"{"DataType"}={DataType},"
                    + $"{"Scope"}={Scope},"
                    + $"{"IsRequired"}={IsRequired},"
                    + $"{"FilterClause"}={FilterClause},"
                    + $"{"Values"}={Values.Count}"
                    + "]";
            }

            #endregion >> --------------------------------------------------------------------------
        }

        /// <summary>
        /// Immutable counterpart of StringFixFilterImpl. It keeps its own FilterClause and Values,
        /// which are set once in the constructor.
        /// </summary>
        private sealed class StringFixFitlerSnapshotImpl : BasePackageManagementFilterSnapshot, IStringFixFilterSnapshot
        {
            #region << Public properties with immutable mechanism >> ---------------------------

            public EFilterClause FilterClause { get; }

            public System.Collections.ObjectModel.ReadOnlyCollection<string> Values { get; }

            #endregion -------------------------------------------------------------------------

            #region << Constructors >>

            internal StringFixFitlerSnapshotImpl(IStringFixFilter fixFilter) : base(fixFilter)
            {
                FilterClause = fixFilter.FilterClause;
                // Wraps the mutable filter's read-only view in a further ReadOnlyCollection. This
                // snapshot offers no member that changes the list.
                Values = new System.Collections.ObjectModel.ReadOnlyCollection<string>(fixFilter.Values);
            }

            #endregion << --------------------------------------------------------------------

            #region >> 'BasePackageManagementFilterSnapshot' overrides << ----------------------

            /// <summary>
            /// Must match the StringFix kind reported by the mutable class.
            /// </summary>
            public override EFilterType FilterType { get => EFilterType.StringFix; }

            #endregion -------------------------------------------------------------------------

            #region >> Methods << -------------------------------------------------------------

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit((IFilterSnapshot)this);
            }

            /// <summary>
            /// Builds a new mutable filter through the internal copy constructor, which also
            /// restores the clause and the values.
            /// </summary>
            public IStringFixFilter ToMutableObject()
            {
                return new StringFixFilterImpl((IStringFixFilterSnapshot)this);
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

            public void ToMutableObject(out IStringFixFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #endregion -------------------------------------------------------------------------

            #region << 'IsContentEqualWith()' >> ---------------------------------------------------

            /// <summary>
            /// Unlike Equals, this looks at field content, so callers can ask whether two snapshots
            /// hold the same data.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                // The pattern match binds other and rejects null and other snapshot kinds in one
                // step. The helpers below therefore always get a non-null argument from here.
                if (!(obj is IStringFixFilterSnapshot other))
                {
                    return false;
                }

                // Both checks must hold. The property check runs first, and && skips the value
                // scan when it fails.
                return (ArePropertiesContentEqualWith(other)
                     && AreFilterValuesEqualWith(other));
            }

            /// <summary>
            /// The null guard protects direct calls. From IsContentEqualWith the argument is
            /// already non-null.
            /// </summary>
            private bool ArePropertiesContentEqualWith(IStringFixFilterSnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // ObjectId is part of content here, so two snapshots with the same fields but
                // different ids are not content-equal.
                return ObjectId.Equals(other.ObjectId)
                    && Name.Equals(other.Name)
                    && DataType.Equals(other.DataType)
                    && Scope.Equals(other.Scope)
                    && IsRequired == other.IsRequired
                    && FilterClause.Equals(other.FilterClause);
            }

            /// <summary>
            /// Compares the two lists without regard to order: counts first, then membership.
            /// </summary>
            private bool AreFilterValuesEqualWith(IStringFixFilterSnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // A count mismatch ends the check early. For example, ["a"] against ["a","b"]
                // returns false here, while ["a","b"] against ["b","a"] passes this test and also
                // the loop below.
                if (Values.Count != other.Values.Count)
                {
                    return false;
                }

                // Each value of this snapshot must appear somewhere in the other list. Contains
                // searches linearly, so the scan grows with the product of the two list lengths.
                foreach (string value in Values)
                {
                    if (!other.Values.Contains(value))
                    {
                        return false;
                    }
                }

                return true;
            }

            #endregion -------------------------------------------------------

            #region << 'Equals()' >> --------------------------------------------------------------

            /// <summary>
            /// Equality is checked against any IFixFilterSnapshot with the same ObjectId, matching
            /// the mutable side's use of IFixFilter.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null
                    && (Equals(obj as IFixFilterSnapshot));
            }

            public bool Equals(IFixFilterSnapshot obj)
            {
                return (obj != null)
                    ? ObjectId.Equals(obj.ObjectId)
                    : false;
            }

            #endregion << ---------------------------------------------------------------------

            #region << 'GetHashCode()' >> ---------------------------------------------------------

            /// <summary>
            /// Uses ObjectId only, matching Equals, so snapshots with different values but the same
            /// id hash alike.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion << ---------------------------------------------------------------------

            #region << 'ToString()' >> -------------------------------------------------------------

            /// <summary>
            /// Shows Values as a count, as in the mutable filter's ToString.
            /// </summary>
            public override string ToString()
            {
                return
                    "IStringFixFilterSnapshot["
                    + $"{"ObjectId"}={ObjectId},"
                    + $"{"FilterType"}={FilterType},"
                    + $"{"Name"}={Name},"
                    + $"{"DataType"}={DataType},"
                    + $"{"Scope"}={Scope},"
                    + $"{"IsRequired"}={IsRequired},"
                    + $"{"FilterClause"}={FilterClause},"
                    + $"{"Values"}={Values.Count}"
                    + "]";
            }

            #endregion >> --------------------------------------------------------------------------
        }

        private sealed partial class StringNotEmptyFilterImpl : BasePackageManagementObject, IStringNotEmptyFilter
        {
            #region << Constructors >>

            /// <summary>
            /// Same defaults as the other string filters: String data, Global scope, required, and
            /// Name left null.
            /// </summary>
            public StringNotEmptyFilterImpl(Guid objectId) : base(objectId)
            {
                // default value constructor
                DataType = EFieldDataType.String;
                Scope = EFilterScope.Global;
                IsRequired = true;
            }

            public StringNotEmptyFilterImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copy constructor used when a snapshot turns back into a mutable object. It copies
            /// Name and the three fixed settings.
            /// </summary>
            internal StringNotEmptyFilterImpl(IStringNotEmptyFilterSnapshot snapshot) : base(snapshot)
            {
                // mutable copy create constructor
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
            }

            #endregion << --------------------------------------------------------------------

            #region >> 'IStringNotEmptyFilter' members << ---------------------------------------

            public string Name { get; set; }

            public EFieldDataType DataType { get; }

            public EFilterScope Scope { get; }

            public bool IsRequired { get; }

            /// <summary>
            /// Fixed kind. The snapshot class is expected to report the same value so that round
            /// trips agree.
            /// </summary>
            public EFilterType FilterType { get => EFilterType.StringNotEmpty; }

            #endregion >> ----------------------------------------------------------------------

            #region >> 'BasePackageManagementObject' overrides << ----------------------------

            /// <summary>
            /// The upcast to IFilter makes the visitor use its general filter overload, as the
            /// other mutable filters do.
            /// </summary>
            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit((IFilter)this);
            }

            /// <summary>
            /// Runs StringNotEmptyFilterValidator, which ToImmutable calls before creating a
            /// snapshot.
            /// </summary>
            public override void Validate()
            {
                StringNotEmptyFilterValidator.Validate(this);
            }

            #endregion -------------------------------------------------------------------------

            #region >> 'ToImmutable()' methods << ----------------------------------------------

            /// <summary>
            /// Validates, then builds a StringNotEmptyFilterSnapshotImpl from the current state.
            /// </summary>
            public IStringNotEmptyFilterSnapshot ToImmutable()
            {
                Validate();

                return new StringNotEmptyFilterSnapshotImpl(this);
            }

            /// <summary>
            /// Each out overload only stores the result of the typed ToImmutable, so every path to
            /// a snapshot passes through validation.
            /// </summary>
            public void ToImmutable(out IFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IStringNotEmptyFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion -------------------------------------------------------------------------
        }
    }
}
