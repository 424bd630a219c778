/*
 * Defines paired mutable and snapshot implementations of filter associations, input filters and
 * expression filters, all private to the static partial factory. A mutable object becomes a
 * snapshot through ToImmutable, which runs Validate and then hands itself to the snapshot's
 * constructor to copy its values. A snapshot becomes mutable again through ToMutableObject, which
 * passes itself to the mutable type's snapshot constructor. Equals and GetHashCode look only at
 * ObjectId, while IsContentEqualWith also compares property values. Expression filters hold each
 * side as a filter paired with a string and convert that filter with AsMutable or AsImmutable when
 * switching forms.
 */
using System;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Validators;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.Packagemanagement
{
    public static partial class PackageManagementFactory
    {
        #region Class (Mutable)(1): FilterAssociationImpl

        /// <summary>
        /// Mutable association holding a filter Guid and a field mapping, whose mapping is stored
        /// upper-cased.
        /// </summary>
        private sealed class FilterAssociationImpl : BasePackageManagementObject, IFilterAssociation
        {
            /// <summary>
            /// Backing field for FieldMapping; it only ever receives the upper-cased or null value
            /// from the setter.
            /// </summary>
            private string _fieldMapping;

            public FilterAssociationImpl(Guid objectId)
                : base(objectId)
            {
            }

            /// <summary>
            /// Gives every new association its own fresh identity, so two associations built this
            /// way never compare equal.
            /// </summary>
            public FilterAssociationImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable copy from a snapshot, keeping its ObjectId through the base
            /// constructor; FieldMapping passes through the normalising setter again, which leaves
            /// an already upper-case value unchanged.
            /// </summary>
            internal FilterAssociationImpl(IFilterAssociationSnapshot filterAssociationSnapshot)
                : base(filterAssociationSnapshot)
            {
                FilterReference = filterAssociationSnapshot.FilterReference;
                FieldMapping = filterAssociationSnapshot.FieldMapping;
            }

            public Guid FilterReference { get; set; }

            public string FieldMapping
            {
                get { return _fieldMapping; }
                // Normalises with the invariant culture, so "field_a" is stored as "FIELD_A"; the
                // null-conditional operator lets a null mapping stay null instead of throwing.
                set { _fieldMapping = value?.ToUpperInvariant(); }
            }

            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            public override void Validate()
            {
                FilterAssociationValidator.Validate(this);
            }

            public IFilterAssociationSnapshot ToImmutable()
            {
                // Running the validator first means a snapshot is only built once validation has
                // been called on the current state.
                Validate();
                return new FilterAssociationSnapshotImpl(this);
            }

            /// <summary>
            /// The out overloads return the same snapshot typed as a base interface, so callers
            /// working through the general object or association interface can still convert.
            /// </summary>
            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IFilterAssociationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override bool Equals(object obj)
            {
                // A non-association argument becomes null under the "as" cast, so the typed
                // overload returns false for it.
                return obj != null && Equals(obj as IFilterAssociation);
            }

            public bool Equals(IFilterAssociation obj)
            {
                // Identity is by ObjectId alone: two associations with the same id but different
                // FieldMapping or FilterReference are equal.
                return obj != null ? ObjectId.Equals(obj.ObjectId) : false;
            }

            public override int GetHashCode()
            {
                // Hashes the same ObjectId that Equals compares, keeping equal objects in the same
                // hash bucket.
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    nameof(IFilterAssociation) + "[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(FilterReference)}={FilterReference}," +
                    "FieldMapping=" + FieldMapping +
                    "]";
            }
        }

        #endregion

        #region Class (Immutable)(1): FilterAssociationSnapshotImpl

        /// <summary>
        /// Read-only copy of an association; both properties are get-only and set once in the
        /// constructor.
        /// </summary>
        private sealed class FilterAssociationSnapshotImpl : BasePackageManagementObjectSnapshot,
            IFilterAssociationSnapshot
        {
            /// <summary>
            /// Copies values straight from the mutable source; the ObjectId is handled by the base
            /// constructor.
            /// </summary>
            internal FilterAssociationSnapshotImpl(IFilterAssociation filterAssociation)
                : base(filterAssociation)
            {
                FilterReference = filterAssociation.FilterReference;
                FieldMapping = filterAssociation.FieldMapping;
            }

            public Guid FilterReference { get; }
            public string FieldMapping { get; }

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            public IFilterAssociation ToMutableObject()
            {
                return new FilterAssociationImpl(this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IFilterAssociation mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                var other = obj as IFilterAssociationSnapshot;
                // A snapshot of another type fails the cast and yields false, so the private
                // comparison below only ever receives a non-null argument from here.
                return other != null && ArePropertiesContentEqualWith(other);
            }

            /// <summary>
            /// Unlike Equals, this also requires equal FilterReference and FieldMapping; the string
            /// comparison is ordinal and case-sensitive, which the upper-casing setter makes
            /// consistent for mappings that went through it.
            /// </summary>
            private bool ArePropertiesContentEqualWith(IFilterAssociationSnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException("other");
                }

                // Content compare only primitive
                return ObjectId.Equals(other.ObjectId)
                       && FilterReference.Equals(other.FilterReference)
                       && FieldMapping.Equals(other.FieldMapping);
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IFilterAssociationSnapshot);
            }

            public bool Equals(IFilterAssociationSnapshot obj)
            {
                return obj != null ? ObjectId.Equals(obj.ObjectId) : false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    nameof(IFilterAssociationSnapshot) + "[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(FilterReference)}={FilterReference}," +
                    "FieldMapping=" + FieldMapping +
                    "]";
            }
        }

        #endregion

        #region Class (Mutable)(2): InputFilterImpl

        /// <summary>
        /// Mutable input filter carrying name, scope, data type, required flag and comparison
        /// clause.
        /// </summary>
        private sealed class InputFilterImpl : BasePackageManagementObject, IInputFilter
        {
            public InputFilterImpl(Guid objectId)
                : base(objectId)
            {
                // New filters default to system scope, string data, an equality clause and not
                // required; Name is left null.
                Scope = EFilterScope.System;
                DataType = EFieldDataType.String;
                FilterClause = EFilterClause.Equal;
                IsRequired = false;
            }

            public InputFilterImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// This constructor does not chain to the Guid constructor, so the defaults are skipped
            /// and every property is taken from the snapshot instead.
            /// </summary>
            internal InputFilterImpl(IInputFilterSnapshot snapshot)
                : base(snapshot)
            {
                // Common Properties
                Name = snapshot.Name;
                Scope = snapshot.Scope;
                DataType = snapshot.DataType;
                IsRequired = snapshot.IsRequired;

                // InputFilter Properties
                FilterClause = snapshot.FilterClause;
            }

            public string Name { get; set; }
            public EFilterScope Scope { get; set; }
            public EFieldDataType DataType { get; set; }
            public bool IsRequired { get; set; }
            public EFilterClause FilterClause { get; set; }

            /// <summary>
            /// Fixed, so an input filter always reports the Input type whatever its other settings.
            /// </summary>
            public EFilterType FilterType => EFilterType.Input;

            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                // The cast to IFilter selects the visitor's general filter overload, so visitors
                // treat input filters through the same path as other filters.
                visitor.Visit((IFilter)this);
            }

            public override void Validate()
            {
                InputFilterValidator.Validate(this);
            }

            public IInputFilterSnapshot ToImmutable()
            {
                // Validation runs before the snapshot is created, as for associations.
                Validate();
                return new InputFilterSnapshotImpl(this);
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Extra typed overload letting callers that only know the general filter interface
            /// obtain the snapshot.
            /// </summary>
            public void ToImmutable(out IFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IInputFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IInputFilter);
            }

            public bool Equals(IInputFilter obj)
            {
                return obj != null ? ObjectId.Equals(obj.ObjectId) : false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    nameof(IInputFilter) + "[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(FilterType)}={FilterType}," +
                    $"{nameof(Name)}={Name}," +
                    $"{nameof(DataType)}={DataType}," +
                    $"{nameof(Scope)}={Scope}," +
                    $"{nameof(IsRequired)}={IsRequired}," +
                    $"{nameof(FilterClause)}={FilterClause}" +
                    "]";
            }
        }

        #endregion

        #region Class (Immutable)(2): InputFilterSnapshotImpl

        /// <summary>
        /// Name, Scope, DataType and IsRequired are not declared here, so they come from the base
        /// filter snapshot; this class adds only FilterClause.
        /// </summary>
        private sealed class InputFilterSnapshotImpl : BasePackageManagementFilterSnapshot, IInputFilterSnapshot
        {
            internal InputFilterSnapshotImpl(IInputFilter inputFilter)
                : base(inputFilter)
            {
                FilterClause = inputFilter.FilterClause;
            }

            public EFilterClause FilterClause { get; }

            /// <summary>
            /// Matches the mutable side so the filter type stays Input across conversions.
            /// </summary>
            public override EFilterType FilterType => EFilterType.Input;

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                // Casting to IFilterSnapshot sends the visitor to its general filter-snapshot
                // overload, mirroring the mutable class.
                visitor.Visit((IFilterSnapshot)this);
            }

            public IInputFilter ToMutableObject()
            {
                return new InputFilterImpl(this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Override of the base filter-snapshot conversion, returning the same new
            /// InputFilterImpl as the typed method.
            /// </summary>
            public override void ToMutableObject(out IFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IInputFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                var other = obj as IInputFilterSnapshot;
                return other != null && ArePropertiesContentEqualWith(other);
            }

            /// <summary>
            /// Compares all six values; a snapshot with the same ObjectId but a different clause or
            /// name is Equal but not content-equal.
            /// </summary>
            private bool ArePropertiesContentEqualWith(IInputFilterSnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException("other");
                }

                // Content compare only primitive
                return ObjectId.Equals(other.ObjectId)
                       && Name.Equals(other.Name)
                       && Scope.Equals(other.Scope)
                       && DataType.Equals(other.DataType)
                       && IsRequired == other.IsRequired
                       && FilterClause.Equals(other.FilterClause);
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IInputFilterSnapshot);
            }

            public bool Equals(IInputFilterSnapshot obj)
            {
                // Equality again rests only on ObjectId, consistent with GetHashCode.
                return obj != null ? ObjectId.Equals(obj.ObjectId) : false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    nameof(IInputFilterSnapshot) + "[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(FilterType)}={FilterType}," +
                    $"{nameof(Name)}={Name}," +
                    $"{nameof(DataType)}={DataType}," +
                    $"{nameof(Scope)}={Scope}," +
                    $"{nameof(IsRequired)}={IsRequired}," +
                    $"{nameof(FilterClause)}={FilterClause}" +
                    "]";
            }
        }

        #endregion

        #region Class: ExpressionFilterImpl

        private partial class ExpressionFilterImpl : BasePackageManagementObject, IExpressionFilter
        {
            /// <summary>
            /// Builds a mutable expression from a snapshot; each side's filter is converted to its
            /// mutable form while the paired string is kept as is.
            /// </summary>
            public ExpressionFilterImpl(IExpressionFilterSnapshot snapshot)
                : base(snapshot)
            {
                UseBrackets = snapshot.UseBrackets;
                ExpressionType = snapshot.ExpressionType;
                // KeyValuePair is a struct, so the side is replaced as a whole pair rather than
                // edited in place.
                LeftSide = new System.Collections.Generic.KeyValuePair<IFilter, string>(
                    snapshot.LeftSide.Key.AsMutable<IFilterSnapshot, IFilter>(),
                    snapshot.LeftSide.Value);
                RightSide = new System.Collections.Generic.KeyValuePair<IFilter, string>(
                    snapshot.RightSide.Key.AsMutable<IFilterSnapshot, IFilter>(),
                    snapshot.RightSide.Value);
            }

            public bool UseBrackets { get; set; }
            public ExpressionType ExpressionType { get; set; }
            public System.Collections.Generic.KeyValuePair<IFilter, string> LeftSide { get; set; }
            public System.Collections.Generic.KeyValuePair<IFilter, string> RightSide { get; set; }

            #region IFilter

            public string Name { get; set; }
            /// <summary>
            /// These IFilter members are fixed: an expression reports all data types, system scope,
            /// not required and the Expression filter type, and none of them can be set.
            /// </summary>
            public EFieldDataType DataType => EFieldDataType.All;
            public EFilterScope Scope => EFilterScope.System;
            public bool IsRequired => false;
            public EFilterType FilterType => EFilterType.Expression;

            #endregion

            /// <summary>
            /// Performs no checks, so ToImmutable on an expression is not held back by validation.
            /// </summary>
            public override void Validate()
            {
            }

            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                // Casting to IExpressionFilter picks the visitor's expression overload rather than
                // the general filter one.
                visitor.Visit((IExpressionFilter)this);
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IExpressionFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public IExpressionFilterSnapshot ToImmutable()
            {
                // Kept in the same order as the other types so the conversion pattern matches
                // across all filters.
                Validate();
                return new ExpressionFilterSnapshotImpl(this);
            }

            public void ToImmutable(out IFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }
        }

        #endregion

        #region Class: ExpressionFilterSnapshotImpl

        /// <summary>
        /// Read-only expression whose sides hold filter snapshots instead of mutable filters.
        /// </summary>
        private class ExpressionFilterSnapshotImpl : BasePackageManagementFilterSnapshot,
            IExpressionFilterSnapshot
        {
            /// <summary>
            /// Converts each side's filter with AsImmutable and copies the bracket flag, expression
            /// type and filter type from the source.
            /// </summary>
            public ExpressionFilterSnapshotImpl(IExpressionFilter obj)
                : base(obj)
            {
                ExpressionType = obj.ExpressionType;
                // FilterType is copied from the source, not fixed, so the snapshot reports
                // whatever type the mutable expression gave.
                FilterType = obj.FilterType;
                LeftSide = new System.Collections.Generic.KeyValuePair<IFilterSnapshot, string>(
                    obj.LeftSide.Key.AsImmutable<IFilter, IFilterSnapshot>(),
                    obj.LeftSide.Value);
                RightSide = new System.Collections.Generic.KeyValuePair<IFilterSnapshot, string>(
                    obj.RightSide.Key.AsImmutable<IFilter, IFilterSnapshot>(),
                    obj.RightSide.Value);
                UseBrackets = obj.UseBrackets;
            }

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit((IExpressionFilterSnapshot)this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                return false;
            }

            public override void ToMutableObject(out IFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Despite its name this returns a new mutable expression, the same result as
            /// ToMutableObject.
            /// </summary>
            public void ToImmutable(out IExpressionFilter immutable)
            {
                immutable = ToMutableObject();
            }

            public IExpressionFilter ToMutableObject()
            {
                // Each call creates a new mutable object, and with it new mutable forms of both
                // side filters.
                return new ExpressionFilterImpl(this);
            }

            /// <summary>
            /// Get-only override, assigned once in the constructor.
            /// </summary>
            public override EFilterType FilterType { get; }
            public bool UseBrackets { get; }
            public ExpressionType ExpressionType { get; }

            public System.Collections.Generic.KeyValuePair<IFilterSnapshot, string> LeftSide { get; }
            public System.Collections.Generic.KeyValuePair<IFilterSnapshot, string> RightSide { get; }
        }

        #endregion
    }
}
