/*
 * Supplies the factory's private implementations of schedule-filter and script-filter settings,
 * each in a dynamic and a static kind, and each as a mutable object paired with a read-only
 * snapshot. A mutable object becomes a snapshot through ToImmutable, which runs that kind's
 * validator first. A snapshot turns back into a mutable object through ToMutableObject, which runs
 * no validation. Both directions pass the source to the base constructor, and the static kinds
 * then copy From and To themselves. Equals and GetHashCode look only at the ObjectId held by the
 * base types, so From, To and SettingsType play no part in equality.
 */
using fentaVel.Common.Models.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScheduleFilterSettings;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings;
using fentaVel.Common.Models.DownloadRequest.Validators;
using System;

namespace fentaVel.Common.Models.DownloadRequest
{
    public static partial class DownloadRequestFactory
    {
        #region Schedule filter settings

        /// <summary>
        /// Mutable dynamic schedule settings; it adds no fields of its own, so only SettingsType
        /// and its validator set it apart from the base type.
        /// </summary>
        private sealed class DownloadRequestScheduleFilterDynamicSettingsImpl : BaseDownloadRequestScheduleFilterSettings, IDownloadRequestScheduleFilterDynamicSettings
        {
            /// <summary>
            /// Uses the given id as ObjectId, which is the only value that equality and hashing
            /// read.
            /// </summary>
            public DownloadRequestScheduleFilterDynamicSettingsImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Each call gets a fresh Guid, so two objects made this way never compare equal.
            /// </summary>
            public DownloadRequestScheduleFilterDynamicSettingsImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable object from a snapshot through the base constructor; the
            /// snapshot's ToMutableObject takes this path.
            /// </summary>
            internal DownloadRequestScheduleFilterDynamicSettingsImpl(IDownloadRequestScheduleFilterDynamicSettingsSnapshot snapshot) : base(snapshot)
            {
            }

            /// <summary>
            /// Fixed per class; ToString prints it, and code holding only the base type can read it
            /// to tell the dynamic kind from the static one.
            /// </summary>
            public override ERecurrenceValuesType SettingsType => ERecurrenceValuesType.Dynamic;

            /// <summary>
            /// Delegates to the dynamic schedule validator; it runs again on each ToImmutable call.
            /// </summary>
            public override void Validate() => DownloadRequestScheduleFilterDynamicSettingsValidator.Validate(this);

            /// <summary>
            /// The typed conversion that both out overloads below call.
            /// </summary>
            public IDownloadRequestScheduleFilterDynamicSettingsSnapshot ToImmutable()
            {
                // Validation comes before construction, so if the validator throws, the exception
                // propagates and no snapshot is built.
                Validate();
                return new DownloadRequestScheduleFilterDynamicSettingsSnapshotImpl(this);
            }

            /// <summary>
            /// Overrides the base-typed overload so code holding only the general schedule settings
            /// type still gets a validated dynamic snapshot.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestScheduleFilterSettingsSnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// Typed out overload with the same result as the return-value form.
            /// </summary>
            public void ToImmutable(out IDownloadRequestScheduleFilterDynamicSettingsSnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// The as-cast gives null for any object that does not implement the dynamic settings
            /// interface, and the typed Equals then returns false.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScheduleFilterDynamicSettings);

            /// <summary>
            /// Compares ObjectId alone, so two instances with the same id are equal even if their
            /// other base state differs.
            /// </summary>
            public bool Equals(IDownloadRequestScheduleFilterDynamicSettings obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Hashes the same field that Equals compares, which keeps the two consistent for
            /// dictionaries and sets.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Example output:
            /// IDownloadRequestScheduleFilterDynamicSettings[ObjectId=&lt;guid&gt;,SettingsType=Dynamic];
            /// no other state is printed.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestScheduleFilterDynamicSettings)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}]";
        }

        /// <summary>
        /// Read-only counterpart of the dynamic schedule settings, normally created by ToImmutable
        /// after validation; its constructor is internal.
        /// </summary>
        private sealed class DownloadRequestScheduleFilterDynamicSettingsSnapshotImpl : BaseDownloadRequestScheduleFilterSettingsSnapshot, IDownloadRequestScheduleFilterDynamicSettingsSnapshot
        {
            /// <summary>
            /// Takes its state from the mutable object through the base constructor; no validation
            /// runs here, so a direct caller skips the check that ToImmutable makes.
            /// </summary>
            internal DownloadRequestScheduleFilterDynamicSettingsSnapshotImpl(IDownloadRequestScheduleFilterDynamicSettings obj) : base(obj)
            {
            }

            public override ERecurrenceValuesType SettingsType => ERecurrenceValuesType.Dynamic;

            /// <summary>
            /// Returns a new mutable object on each call, so edits to it never touch this snapshot;
            /// this path does no validation.
            /// </summary>
            public IDownloadRequestScheduleFilterDynamicSettings ToMutableObject() => new DownloadRequestScheduleFilterDynamicSettingsImpl(this);

            /// <summary>
            /// Lets code holding the general schedule snapshot type get the dynamic mutable object
            /// without casting.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestScheduleFilterSettings mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestScheduleFilterDynamicSettings mutableObject) => mutableObject = ToMutableObject();

            /// <summary>
            /// As in the mutable class, equality ignores everything but ObjectId, and an object
            /// that does not implement the snapshot interface fails the as-cast.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScheduleFilterDynamicSettingsSnapshot);

            public bool Equals(IDownloadRequestScheduleFilterDynamicSettingsSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestScheduleFilterDynamicSettingsSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}]";
        }

        /// <summary>
        /// Mutable static schedule settings, which add the nullable From and To bounds to the base
        /// state.
        /// </summary>
        private sealed class DownloadRequestScheduleFilterStaticSettingsImpl : BaseDownloadRequestScheduleFilterSettings, IDownloadRequestScheduleFilterStaticSettings
        {
            public DownloadRequestScheduleFilterStaticSettingsImpl(Guid objectId) : base(objectId)
            {
            }

            public DownloadRequestScheduleFilterStaticSettingsImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// The base state comes from the snapshot, and the bounds are copied explicitly in the
            /// body.
            /// </summary>
            internal DownloadRequestScheduleFilterStaticSettingsImpl(IDownloadRequestScheduleFilterStaticSettingsSnapshot snapshot) : base(snapshot)
            {
                // DateTime? is a value type, so the values are copied and the two objects do not
                // share them.
                From = snapshot.From;
                To = snapshot.To;
            }

            public override ERecurrenceValuesType SettingsType => ERecurrenceValuesType.Static;

            /// <summary>
            /// Both bounds may be null; nothing is checked on assignment, and any rule on them
            /// applies only when Validate runs.
            /// </summary>
            public DateTime? From { get; set; }

            public DateTime? To { get; set; }

            /// <summary>
            /// Delegates to the static schedule validator, which receives this object with its
            /// current From and To.
            /// </summary>
            public override void Validate() => DownloadRequestScheduleFilterStaticSettingsValidator.Validate(this);

            /// <summary>
            /// The snapshot freezes the bounds as they are at this call, and later edits to From or
            /// To do not reach it.
            /// </summary>
            public IDownloadRequestScheduleFilterStaticSettingsSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestScheduleFilterStaticSettingsSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestScheduleFilterSettingsSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestScheduleFilterStaticSettingsSnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// Equality ignores From and To, so objects with one ObjectId but different bounds
            /// compare equal and hash alike.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScheduleFilterStaticSettings);

            public bool Equals(IDownloadRequestScheduleFilterStaticSettings obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Null bounds print as empty text, for example
            /// ...[ObjectId=&lt;guid&gt;,SettingsType=Static,From=,To=].
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestScheduleFilterStaticSettings)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}," +
                $"{nameof(From)}={From}," +
                $"{nameof(To)}={To}]";
        }

        /// <summary>
        /// Read-only static schedule settings whose bounds are get-only and set once in the
        /// constructor.
        /// </summary>
        private sealed class DownloadRequestScheduleFilterStaticSettingsSnapshotImpl : BaseDownloadRequestScheduleFilterSettingsSnapshot, IDownloadRequestScheduleFilterStaticSettingsSnapshot
        {
            /// <summary>
            /// Copies the bounds after the base constructor runs; the source is not validated here.
            /// </summary>
            internal DownloadRequestScheduleFilterStaticSettingsSnapshotImpl(IDownloadRequestScheduleFilterStaticSettings obj) : base(obj)
            {
                From = obj.From;
                To = obj.To;
            }

            public override ERecurrenceValuesType SettingsType => ERecurrenceValuesType.Static;

            /// <summary>
            /// No setter, so the value fixed at construction stays for the object's lifetime.
            /// </summary>
            public DateTime? From { get; }

            public DateTime? To { get; }

            /// <summary>
            /// The new mutable object receives copies of From and To through its snapshot
            /// constructor.
            /// </summary>
            public IDownloadRequestScheduleFilterStaticSettings ToMutableObject() => new DownloadRequestScheduleFilterStaticSettingsImpl(this);

            public override void ToMutableObject(out IDownloadRequestScheduleFilterSettings mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestScheduleFilterStaticSettings mutableObject) => mutableObject = ToMutableObject();

            /// <summary>
            /// Equality and hashing follow ObjectId only, as in the mutable class.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScheduleFilterStaticSettingsSnapshot);

            public bool Equals(IDownloadRequestScheduleFilterStaticSettingsSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestScheduleFilterStaticSettingsSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}," +
                $"{nameof(From)}={From}," +
                $"{nameof(To)}={To}]";
        }

        #endregion

        #region Script filter settings

        /// <summary>
        /// Script-filter counterpart of the dynamic schedule settings, built on the script base
        /// type and checked by the script dynamic validator.
        /// </summary>
        private sealed class DownloadRequestScriptFilterDynamicSettingsImpl : BaseDownloadRequestScriptFilterSettings, IDownloadRequestScriptFilterDynamicSettings
        {
            public DownloadRequestScriptFilterDynamicSettingsImpl(Guid objectId) : base(objectId)
            {
            }

            public DownloadRequestScriptFilterDynamicSettingsImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Internal path taken by the dynamic script snapshot's ToMutableObject.
            /// </summary>
            internal DownloadRequestScriptFilterDynamicSettingsImpl(IDownloadRequestScriptFilterDynamicSettingsSnapshot snapshot) : base(snapshot)
            {
            }

            public override ERecurrenceValuesType SettingsType => ERecurrenceValuesType.Dynamic;

            public override void Validate() => DownloadRequestScriptFilterDynamicSettingsValidator.Validate(this);

            /// <summary>
            /// Same order as in the schedule classes: validate first, then wrap this object in a
            /// new snapshot.
            /// </summary>
            public IDownloadRequestScriptFilterDynamicSettingsSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestScriptFilterDynamicSettingsSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestScriptFilterSettingsSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestScriptFilterDynamicSettingsSnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// Only objects that implement the dynamic script settings interface can compare equal;
            /// any other object with the same ObjectId fails the as-cast.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScriptFilterDynamicSettings);

            public bool Equals(IDownloadRequestScriptFilterDynamicSettings obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestScriptFilterDynamicSettings)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}]";
        }

        /// <summary>
        /// Read-only dynamic script settings, holding no state beyond what the script snapshot base
        /// keeps.
        /// </summary>
        private sealed class DownloadRequestScriptFilterDynamicSettingsSnapshotImpl : BaseDownloadRequestScriptFilterSettingsSnapshot, IDownloadRequestScriptFilterDynamicSettingsSnapshot
        {
            internal DownloadRequestScriptFilterDynamicSettingsSnapshotImpl(IDownloadRequestScriptFilterDynamicSettings obj) : base(obj)
            {
            }

            public override ERecurrenceValuesType SettingsType => ERecurrenceValuesType.Dynamic;

            /// <summary>
            /// Builds a fresh mutable copy on each call, without validation.
            /// </summary>
            public IDownloadRequestScriptFilterDynamicSettings ToMutableObject() => new DownloadRequestScriptFilterDynamicSettingsImpl(this);

            public override void ToMutableObject(out IDownloadRequestScriptFilterSettings mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestScriptFilterDynamicSettings mutableObject) => mutableObject = ToMutableObject();

            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScriptFilterDynamicSettingsSnapshot);

            public bool Equals(IDownloadRequestScriptFilterDynamicSettingsSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            public override string ToString() =>
                $"{nameof(IDownloadRequestScriptFilterDynamicSettingsSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}]";
        }

        /// <summary>
        /// Mutable static script settings with nullable From and To; apart from its base type and
        /// validator, it mirrors the static schedule class.
        /// </summary>
        private sealed class DownloadRequestScriptFilterStaticSettingsImpl : BaseDownloadRequestScriptFilterSettings, IDownloadRequestScriptFilterStaticSettings
        {
            public DownloadRequestScriptFilterStaticSettingsImpl(Guid objectId) : base(objectId)
            {
            }

            public DownloadRequestScriptFilterStaticSettingsImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Restores From and To from the snapshot after the base constructor has set the base
            /// state.
            /// </summary>
            internal DownloadRequestScriptFilterStaticSettingsImpl(IDownloadRequestScriptFilterStaticSettingsSnapshot snapshot) : base(snapshot)
            {
                From = snapshot.From;
                To = snapshot.To;
            }

            public override ERecurrenceValuesType SettingsType => ERecurrenceValuesType.Static;

            /// <summary>
            /// Not checked on assignment; only Validate, called directly or through ToImmutable,
            /// applies rules to it.
            /// </summary>
            public DateTime? From { get; set; }

            public DateTime? To { get; set; }

            public override void Validate() => DownloadRequestScriptFilterStaticSettingsValidator.Validate(this);

            /// <summary>
            /// Validates the current bounds before freezing them into a snapshot.
            /// </summary>
            public IDownloadRequestScriptFilterStaticSettingsSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestScriptFilterStaticSettingsSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestScriptFilterSettingsSnapshot immutable) => immutable = ToImmutable();

            public void ToImmutable(out IDownloadRequestScriptFilterStaticSettingsSnapshot immutable) => immutable = ToImmutable();

            /// <summary>
            /// As in the other classes, From and To are left out of equality.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScriptFilterStaticSettings);

            public bool Equals(IDownloadRequestScriptFilterStaticSettings obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Example with From set and To null: ...SettingsType=Static,From=&lt;date&gt;,To=].
            /// The date is formatted with the current culture, as string interpolation does by
            /// default.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestScriptFilterStaticSettings)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}," +
                $"{nameof(From)}={From}," +
                $"{nameof(To)}={To}]";
        }

        /// <summary>
        /// Read-only static script settings; the bounds are copied in once and cannot change.
        /// </summary>
        private sealed class DownloadRequestScriptFilterStaticSettingsSnapshotImpl : BaseDownloadRequestScriptFilterSettingsSnapshot, IDownloadRequestScriptFilterStaticSettingsSnapshot
        {
            /// <summary>
            /// Copies the bounds from the mutable object; this path runs no validation.
            /// </summary>
            internal DownloadRequestScriptFilterStaticSettingsSnapshotImpl(IDownloadRequestScriptFilterStaticSettings obj) : base(obj)
            {
                From = obj.From;
                To = obj.To;
            }

            public override ERecurrenceValuesType SettingsType => ERecurrenceValuesType.Static;

            /// <summary>
            /// Holds the value copied at construction.
            /// </summary>
            public DateTime? From { get; }

            public DateTime? To { get; }

            /// <summary>
            /// Returns a new mutable object seeded with this snapshot's bounds.
            /// </summary>
            public IDownloadRequestScriptFilterStaticSettings ToMutableObject() => new DownloadRequestScriptFilterStaticSettingsImpl(this);

            public override void ToMutableObject(out IDownloadRequestScriptFilterSettings mutableObject) => mutableObject = ToMutableObject();

            public void ToMutableObject(out IDownloadRequestScriptFilterStaticSettings mutableObject) => mutableObject = ToMutableObject();

            /// <summary>
            /// Matches only objects that implement the static script snapshot interface, and
            /// compares them by ObjectId.
            /// </summary>
            public override bool Equals(object obj) => obj != null && Equals(obj as IDownloadRequestScriptFilterStaticSettingsSnapshot);

            public bool Equals(IDownloadRequestScriptFilterStaticSettingsSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);

            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Same layout as the mutable static script text but under the snapshot interface name,
            /// so logs show which side an object is on.
            /// </summary>
            public override string ToString() =>
                $"{nameof(IDownloadRequestScriptFilterStaticSettingsSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}," +
                $"{nameof(From)}={From}," +
                $"{nameof(To)}={To}]";
        }

        #endregion
    }
}
