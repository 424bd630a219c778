/*
 * Holds the private mutable and snapshot implementations of download-request fields, filter
 * associations, the string-empty filter, and expression, schedule and script filters, all inside
 * the partial DownloadRequestFactory. A mutable type with ToImmutable runs Validate first, then
 * passes itself to its snapshot's internal constructor, which copies the values. A snapshot with
 * ToMutableObject passes itself to the mutable type's internal constructor. Nested filters and
 * settings are converted with the AsImmutable and AsMutable extensions, so one conversion covers
 * the whole tree below an object. Where these types override Equals and GetHashCode, identity is
 * ObjectId alone, and GetObjectByObjectId checks an object before searching its settings.
 */
using fentaVel.Common.Models.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest.DefaultValues;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Validators;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using System;
using System.Collections.Generic;

namespace fentaVel.Common.Models.DownloadRequest
{
    public static partial class DownloadRequestFactory
    {
        #region Field

        /// <summary>
        /// Mutable field that carries only a FieldName beyond its base data; equality and hashing
        /// use ObjectId alone, so two fields with the same id but different names count as the same
        /// entry in a HashSet or dictionary.
        /// </summary>
        private sealed class DownloadRequestFieldImpl : BaseDownloadRequestObject, IDownloadRequestField
        {
            public DownloadRequestFieldImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Gives each field created this way a fresh random Guid, so separately created fields
            /// get distinct identities.
            /// </summary>
            public DownloadRequestFieldImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable field from a snapshot; the base constructor receives the
            /// snapshot, and only FieldName is copied here.
            /// </summary>
            internal DownloadRequestFieldImpl(IDownloadRequestFieldSnapshot snapshot) : base(snapshot)
            {
                FieldName = snapshot.FieldName;
            }

            public string FieldName { get; set; }

            public override void Validate() => DownloadRequestFieldValidator.Validate(this);

            /// <summary>
            /// Runs the validator before copying, so if the validator throws, no snapshot is made;
            /// the snapshot keeps FieldName as it is at this moment, and later edits to this object
            /// do not reach it.
            /// </summary>
            public IDownloadRequestFieldSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestFieldSnapshotImpl(this);
            }

            /// <summary>
            /// These out overloads let code that holds only a base interface get the snapshot
            /// through the typed ToImmutable, so every route goes through the same validation.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestFieldSnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// The as cast yields null for any object that is not an IDownloadRequestField, and the
            /// typed Equals turns that null into false instead of throwing.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestField);

            public bool Equals(IDownloadRequestField obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Hashing the same ObjectId that Equals compares keeps equal objects in the same hash
            /// bucket.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestField)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(FieldName)}={FieldName}]";
        }

        private sealed class DownloadRequestFieldSnapshotImpl : BaseDownloadRequestObjectSnapshot, IDownloadRequestFieldSnapshot
        {
            /// <summary>
            /// FieldName is copied once here and has no setter, so the snapshot's value cannot
            /// change afterwards.
            /// </summary>
            internal DownloadRequestFieldSnapshotImpl(IDownloadRequestField obj) : base(obj)
            {
                FieldName = obj.FieldName;
            }

            public string FieldName { get; }

            /// <summary>
            /// Each call returns a new mutable object, so edits made to one copy do not show up in
            /// another copy taken from the same snapshot.
            /// </summary>
            public IDownloadRequestField ToMutableObject() => new DownloadRequestFieldImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestField mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestFieldSnapshot);

            public bool Equals(IDownloadRequestFieldSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestFieldSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(FieldName)}={FieldName}]";
        }

        #endregion

        #region String empty filter

        private sealed partial class DownloadRequestStringEmptyFilterImpl : BaseDownloadRequestObject, IDownloadRequestStringEmptyFilter
        {
            /// <summary>
            /// Whatever id it is given, the string-empty filter starts as a required, global filter
            /// over string data.
            /// </summary>
            public DownloadRequestStringEmptyFilterImpl(Guid objectId) : base(objectId)
            {
                DataType = EFieldDataType.String;
                Scope = EFilterScope.Global;
                IsRequired = true;
            }
        }

        #endregion

        #region Models<->Filter Association

        private sealed class DownloadRequestFilterAssociationImpl : BaseDownloadRequestObject, IDownloadRequestFilterAssociation
        {
            /// <summary>
            /// Backing store for FieldMapping; it holds the invariant upper-case form of the last
            /// value assigned, or null.
            /// </summary>
            private string _fieldMapping;

            public DownloadRequestFilterAssociationImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Assigning through the FieldMapping setter upper-cases the text again, which leaves a
            /// value that is already upper case unchanged.
            /// </summary>
            internal DownloadRequestFilterAssociationImpl(IDownloadRequestFilterAssociationSnapshot snapshot) : base(snapshot)
            {
                FilterReference = snapshot.FilterReference;
                FieldMapping = snapshot.FieldMapping;
            }

            public Guid FilterReference { get; set; }

            public string FieldMapping
            {
                get => _fieldMapping;
                // Upper-cases with the invariant culture, so the stored text does not depend on
                // the machine's locale; for example, "custName" is stored as "CUSTNAME". A null
                // value stays null because of the null-conditional call.
                set => _fieldMapping = value?.ToUpperInvariant();
            }

            public override void Validate() => DownloadRequestFilterAssociationValidator.Validate(this);

            public IDownloadRequestFilterAssociationSnapshot ToImmutable()
            {
                // Validation runs before the copy, so if the validator throws, no association
                // snapshot is created.
                Validate();
                return new DownloadRequestFilterAssociationSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestFilterAssociationSnapshot immutable) => immutable = ToImmutable();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestFilterAssociation);

            public bool Equals(IDownloadRequestFilterAssociation obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() => $"IDownloadRequestFilterAssociation[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"{nameof(FilterReference)}={FilterReference}," +
                        $"FieldMapping={FieldMapping}" +
                        $"]";
        }

        private sealed partial class DownloadRequestFilterAssociationSnapshotImpl : BaseDownloadRequestObjectSnapshot, IDownloadRequestFilterAssociationSnapshot
        {
            /// <summary>
            /// Copies the FilterReference Guid and the already upper-cased FieldMapping, so the
            /// snapshot holds the normalised text without converting it again.
            /// </summary>
            internal DownloadRequestFilterAssociationSnapshotImpl(IDownloadRequestFilterAssociation obj) : base(obj)
            {
                FilterReference = obj.FilterReference;
                FieldMapping = obj.FieldMapping;
            }

            public Guid FilterReference { get; }

            public string FieldMapping { get; }
        }

        #endregion

        #region Expression filter

        /// <summary>
        /// Mutable expression that combines two filters, each paired with a string, under an
        /// ExpressionType, with an option to wrap the result in brackets.
        /// </summary>
        private sealed class DownloadRequestExpressionFilterImpl : BaseDownloadRequestObject, IDownloadRequestExpressionFilter
        {
            public DownloadRequestExpressionFilterImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Turns each side's filter snapshot back into a mutable filter with AsMutable and
            /// copies each side's string unchanged, so the whole nested expression becomes editable
            /// again.
            /// </summary>
            internal DownloadRequestExpressionFilterImpl(IDownloadRequestExpressionSnapshotFilter snapshot) : base(snapshot)
            {
                Name = snapshot.Name;
                UseBrackets = snapshot.UseBrackets;
                ExpressionType = snapshot.ExpressionType;
                LeftSide = new KeyValuePair<IDownloadRequestFilter, string>(
                    snapshot.LeftSide.Key.AsMutable<IDownloadRequestFilterSnapshot, IDownloadRequestFilter>(),
                    snapshot.LeftSide.Value);
                RightSide = new KeyValuePair<IDownloadRequestFilter, string>(
                    snapshot.RightSide.Key.AsMutable<IDownloadRequestFilterSnapshot, IDownloadRequestFilter>(),
                    snapshot.RightSide.Value);
            }

            public string Name { get; set; }

            /// <summary>
            /// DataType, Scope, IsRequired and FilterType are fixed getters with no setters, so
            /// every expression filter reports All data, System scope, not required and the
            /// Expression type.
            /// </summary>
            public EFieldDataType DataType => EFieldDataType.All;

            public EFilterScope Scope => EFilterScope.System;

            public bool IsRequired => false;

            public EFilterType FilterType => EFilterType.Expression;

            public bool UseBrackets { get; set; }

            public ExpressionType ExpressionType { get; set; }

            /// <summary>
            /// KeyValuePair is a struct with read-only Key and Value, so changing either part of a
            /// side means assigning a whole new pair.
            /// </summary>
            public KeyValuePair<IDownloadRequestFilter, string> LeftSide { get; set; }

            public KeyValuePair<IDownloadRequestFilter, string> RightSide { get; set; }

            /// <summary>
            /// Because this body is empty, the Validate call inside ToImmutable adds no checks of
            /// its own for expression filters.
            /// </summary>
            public override void Validate()
            {
                // both sides are validated with the package (DownloadRequestPackageValidator)
            }

            public IDownloadRequestExpressionSnapshotFilter ToImmutable()
            {
                // Validate runs first to keep the same ToImmutable pattern as the other types,
                // even though it checks nothing here.
                Validate();
                return new DownloadRequestExpressionFilterSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// The filter-level out overload lets code that only knows IDownloadRequestFilter get
            /// an expression snapshot without casting.
            /// </summary>
            public void ToImmutable(out IDownloadRequestFilterSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestExpressionSnapshotFilter immutable) => immutable = ToImmutable();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestExpressionFilter);

            public bool Equals(IDownloadRequestExpressionFilter obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestExpressionFilter)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(FilterType)}={FilterType}," +
                $"Name={Name}," +
                $"{nameof(UseBrackets)}={UseBrackets}," +
                $"{nameof(ExpressionType)}={ExpressionType}," +
                $"{nameof(LeftSide)}={LeftSide.Key}:{LeftSide.Value}," +
                $"{nameof(RightSide)}={RightSide.Key}:{RightSide.Value}]";
        }

        private sealed class DownloadRequestExpressionFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot, IDownloadRequestExpressionSnapshotFilter
        {
            /// <summary>
            /// Converts each side's filter with AsImmutable, so the snapshot holds snapshots rather
            /// than live mutable filters. Name is not assigned here; the snapshot reads it through
            /// its base class.
            /// </summary>
            internal DownloadRequestExpressionFilterSnapshotImpl(IDownloadRequestExpressionFilter obj) : base(obj)
            {
                UseBrackets = obj.UseBrackets;
                ExpressionType = obj.ExpressionType;
                LeftSide = new KeyValuePair<IDownloadRequestFilterSnapshot, string>(
                    obj.LeftSide.Key.AsImmutable<IDownloadRequestFilter, IDownloadRequestFilterSnapshot>(),
                    obj.LeftSide.Value);
                RightSide = new KeyValuePair<IDownloadRequestFilterSnapshot, string>(
                    obj.RightSide.Key.AsImmutable<IDownloadRequestFilter, IDownloadRequestFilterSnapshot>(),
                    obj.RightSide.Value);
            }

            /// <summary>
            /// Fixed to Expression, the same value the mutable type reports, so a round trip keeps
            /// the filter kind.
            /// </summary>
            public override EFilterType FilterType => EFilterType.Expression;

            public bool UseBrackets { get; }

            public ExpressionType ExpressionType { get; }

            public KeyValuePair<IDownloadRequestFilterSnapshot, string> LeftSide { get; }

            public KeyValuePair<IDownloadRequestFilterSnapshot, string> RightSide { get; }

            /// <summary>
            /// A new mutable expression on each call; its sides are converted back with AsMutable
            /// in that constructor.
            /// </summary>
            public IDownloadRequestExpressionFilter ToMutableObject() => new DownloadRequestExpressionFilterImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            /// <summary>
            /// Overrides the base filter-snapshot overload so callers that only know the filter
            /// interfaces still get an expression filter back.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestFilter mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestExpressionFilter mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestExpressionSnapshotFilter);

            public bool Equals(IDownloadRequestExpressionSnapshotFilter obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestExpressionSnapshotFilter)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(FilterType)}={FilterType}," +
                $"Name={Name}," +
                $"{nameof(UseBrackets)}={UseBrackets}," +
                $"{nameof(ExpressionType)}={ExpressionType}," +
                $"{nameof(LeftSide)}={LeftSide.Key}:{LeftSide.Value}," +
                $"{nameof(RightSide)}={RightSide.Key}:{RightSide.Value}]";
        }

        #endregion

        #region Schedule filter

        /// <summary>
        /// Immutable schedule filter that holds a FilterClause and a settings snapshot; DataType,
        /// Scope, IsRequired and Name come from its base class.
        /// </summary>
        private sealed class DownloadRequestScheduleFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot, IDownloadRequestScheduleFilterSnapshot
        {
            internal DownloadRequestScheduleFilterSnapshotImpl(IDownloadRequestScheduleFilter obj) : base(obj)
            {
                FilterClause = obj.FilterClause;
                // Settings are converted with AsImmutable, so the snapshot holds an immutable
                // settings tree rather than the mutable one.
                Settings = obj.Settings.AsImmutable<IDownloadRequestScheduleFilterSettings, IDownloadRequestScheduleFilterSettingsSnapshot>();
            }

            public EFilterClause FilterClause { get; }

            public IDownloadRequestScheduleFilterSettingsSnapshot Settings { get; }

            public override EFilterType FilterType => EFilterType.Schedule;

            /// <summary>
            /// Search order is this filter first, then its settings tree; asking for the filter's
            /// own ObjectId returns the filter, and any other id is passed to Settings, whose
            /// answer is returned as is.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                return Settings.GetObjectByObjectId(objectId);
            }

            /// <summary>
            /// Passes this snapshot to the mutable schedule filter's constructor, which builds the
            /// editable copy.
            /// </summary>
            public IDownloadRequestScheduleFilter ToMutableObject() => new DownloadRequestScheduleFilterImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            public override void ToMutableObject(out IDownloadRequestFilter mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestScheduleFilter mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScheduleFilterSnapshot);

            public bool Equals(IDownloadRequestScheduleFilterSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Includes the inherited DataType, Scope, IsRequired and Name next to this type's own
            /// clause and settings.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestScheduleFilterSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(FilterType)}={FilterType}," +
                $"{nameof(DataType)}={DataType}," +
                $"Name={Name}," +
                $"{nameof(FilterClause)}={FilterClause}," +
                $"{nameof(Scope)}={Scope}," +
                $"{nameof(IsRequired)}={IsRequired}," +
                $"{nameof(Settings)}={Settings}]";
        }

        #endregion

        #region Script filter

        /// <summary>
        /// Mutable script filter that holds script text and a settings object linked back to it
        /// through Parent.
        /// </summary>
        private sealed class DownloadRequestScriptFilterImpl : BaseDownloadRequestObject, IDownloadRequestScriptFilter
        {
            /// <summary>
            /// The backing field exists so the Settings setter can attach the parent link every
            /// time the settings are replaced.
            /// </summary>
            private IDownloadRequestScriptFilterSettings _settings;

            /// <summary>
            /// New script filters are global, accept all data types and are optional. Settings are
            /// assigned through the property setter, so the default settings get their Parent set
            /// to this filter.
            /// </summary>
            public DownloadRequestScriptFilterImpl(Guid objectId) : base(objectId)
            {
                Scope = EFilterScope.Global;
                DataType = EFieldDataType.All;
                IsRequired = false;
                Settings = DownloadRequestScriptFilterDefaultValues.Settings;
            }

            public DownloadRequestScriptFilterImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// DataType and Scope can be set only in constructors, which is why this one copies
            /// them from the snapshot. The settings snapshot is made mutable and passed through the
            /// setter, so it gets its Parent set to this filter.
            /// </summary>
            internal DownloadRequestScriptFilterImpl(IDownloadRequestScriptFilterSnapshot snapshot) : base(snapshot)
            {
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
                Script = snapshot.Script;
                Settings = snapshot.Settings.AsMutable<IDownloadRequestScriptFilterSettingsSnapshot, IDownloadRequestScriptFilterSettings>();
            }

            public string Name { get; set; }

            /// <summary>
            /// Get-only, so after construction DataType and Scope cannot change, unlike Name,
            /// IsRequired and Script.
            /// </summary>
            public EFieldDataType DataType { get; }

            public EFilterScope Scope { get; }

            public bool IsRequired { get; set; }

            public string Script { get; set; }

            public IDownloadRequestScriptFilterSettings Settings
            {
                get => _settings;
                // Stores the value first, then points the settings' Parent at this filter so the
                // settings can reach their owner; assigning null clears the settings and skips the
                // parent link.
                set
                {
                    _settings = value;
                    if (_settings == null)
                        return;

                    _settings.Parent = this;
                }
            }

            public EFilterType FilterType => EFilterType.Script;

            /// <summary>
            /// Returns this filter for its own id and otherwise searches the settings; with null
            /// settings, the ?. operator makes the result null instead of throwing.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                return Settings?.GetObjectByObjectId(objectId);
            }

            public override void Validate() => DownloadRequestScriptFilterValidator.Validate(this);

            public IDownloadRequestScriptFilterSnapshot ToImmutable()
            {
                // Validation runs before the snapshot copies Script and converts Settings, so if
                // the validator throws, no script snapshot exists.
                Validate();
                return new DownloadRequestScriptFilterSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// Gives filter-level callers the typed snapshot through the same validated ToImmutable
            /// path.
            /// </summary>
            public void ToImmutable(out IDownloadRequestFilterSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestScriptFilterSnapshot immutable) => immutable = ToImmutable();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScriptFilter);

            public bool Equals(IDownloadRequestScriptFilter obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestScriptFilter)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(FilterType)}={FilterType}," +
                $"Name={Name}," +
                $"{nameof(DataType)}={DataType}," +
                $"{nameof(Scope)}={Scope}," +
                $"{nameof(IsRequired)}={IsRequired}," +
                $"{nameof(Script)}={Script}," +
                $"{nameof(Settings)}={Settings}]";
        }

        private sealed class DownloadRequestScriptFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot, IDownloadRequestScriptFilterSnapshot
        {
            /// <summary>
            /// Copies Script and converts Settings with AsImmutable; Name, DataType, Scope and
            /// IsRequired are not assigned here and come from the base class.
            /// </summary>
            internal DownloadRequestScriptFilterSnapshotImpl(IDownloadRequestScriptFilter obj) : base(obj)
            {
                Script = obj.Script;
                Settings = obj.Settings.AsImmutable<IDownloadRequestScriptFilterSettings, IDownloadRequestScriptFilterSettingsSnapshot>();
            }

            public string Script { get; }

            public IDownloadRequestScriptFilterSettingsSnapshot Settings { get; }

            public override EFilterType FilterType => EFilterType.Script;

            /// <summary>
            /// Same search order as the mutable filter: this snapshot first, then its settings
            /// snapshot.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                return Settings.GetObjectByObjectId(objectId);
            }

            /// <summary>
            /// Creates a new mutable filter on each call; its constructor makes the settings
            /// mutable and links them back as their Parent.
            /// </summary>
            public IDownloadRequestScriptFilter ToMutableObject() => new DownloadRequestScriptFilterImpl(this);

            public override void ToMutableObject(out IDownloadRequestObject mutableObject) => mutableObject = ToMutableObject();

            /// <summary>
            /// Overrides the base filter-snapshot overload so callers that only know the filter
            /// interfaces still get a script filter back.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestFilter mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestScriptFilter mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScriptFilterSnapshot);

            public bool Equals(IDownloadRequestScriptFilterSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestScriptFilterSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(FilterType)}={FilterType}," +
                $"Name={Name}," +
                $"{nameof(DataType)}={DataType}," +
                $"{nameof(Scope)}={Scope}," +
                $"{nameof(IsRequired)}={IsRequired}," +
                $"{nameof(Script)}={Script}," +
                $"{nameof(Settings)}={Settings}]";
        }

        #endregion
    }
}
