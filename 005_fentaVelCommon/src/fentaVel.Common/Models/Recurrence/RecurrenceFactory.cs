/*
 * Static factory methods return private classes behind recurrence interfaces. Each concept has a
 * mutable class and an immutable snapshot class: ToImmutable runs the recurrence or type validator
 * and then builds a snapshot whose constructor converts its child to a snapshot as well, while
 * ToMutableObject rebuilds fresh mutable children from a snapshot. A recurrence owns one
 * recurrence type (daily, weekly, monthly, quarterly, yearly or none), and each type owns one
 * settings object created by the settings methods at the end. Only the recurrence snapshot
 * computes runs, via RecurrenceRunCalculationHelper. Each class defined here compares and hashes
 * by ObjectId alone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Helper;
using fentaVel.Common.Models.Recurrence.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Validators;

namespace fentaVel.Common.Models.Recurrence
{
    #region Factory

    /// <summary>
    ///     Helper class to create new recurrence objects, recurrence types and their settings.
    /// </summary>
    public static class RecurrenceFactory
    {
        /* #################################################################
         * Recurrence
         * #################################################################*/
        #region Recurrence

        public static IRecurrence Recurrence(Guid objectId)
        {
            // Creates an empty mutable recurrence: RecurrenceType, RunTime and TerminationDate all
            // start as null, so FilterValues yields (null, null) until a type and a run time are
            // set.
            return new RecurrenceImpl(objectId);
        }

        /// <summary>
        ///     The filter values of the given recurrence type for the given run time, (null, null) without a run time.
        /// </summary>
        private static ImmutableTuple<DateTime?> FilterValuesFor(IRecurrenceTypeSnapshot recurrenceType, DateTime? runTime)
        {
            // Either missing input short-circuits here, so the helper is only ever called with a
            // type and a concrete run time. A RecurrenceImpl without a type reaches this branch
            // through its FilterValues getter, which passes null.
            if (recurrenceType == null || !runTime.HasValue)
            {
                return new ImmutableTuple<DateTime?>(null, null);
            }

            // The helper's pair is rewrapped item by item into an ImmutableTuple of nullable
            // DateTime, which is the shape both recurrence classes expose.
            var filterValues = RecurrenceFilterValuesCalculationHelper.FilterValuesFor(recurrenceType, runTime);
            return new ImmutableTuple<DateTime?>(filterValues.Item1, filterValues.Item2);
        }

        /// <summary>
        /// Mutable recurrence with plain auto-properties and no checks on assignment, so an
        /// inconsistent combination is only caught when Validate or ToImmutable runs.
        /// </summary>
        private sealed class RecurrenceImpl : BaseValidatableObject, IRecurrence
        {
            /// <summary>
            /// Only the ObjectId reaches the base; the type and both dates stay null.
            /// </summary>
            public RecurrenceImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Used by RecurrenceSnapshotImpl.ToMutableObject. The type is converted through its
            /// own ToMutableObject rather than shared with the snapshot.
            /// </summary>
            internal RecurrenceImpl(IRecurrenceSnapshot snapshot) : base(snapshot)
            {
                // The out overload typed IRecurrenceType selects the base-interface conversion, so
                // this line works for whichever of the six type snapshots the recurrence holds.
                snapshot.RecurrenceType.ToMutableObject(out IRecurrenceType recurrenceType);
                RecurrenceType  = recurrenceType;
                RunTime         = snapshot.RunTime;
                TerminationDate = snapshot.TerminationDate;
            }

            /// <summary>
            /// Any of the mutable types, or null. Null makes FilterValues return (null, null) and
            /// makes GetObjectByObjectId stop at this object.
            /// </summary>
            public IRecurrenceType RecurrenceType { get; set; }

            /// <summary>
            /// Starting point for filter values and, once snapshotted, for all run calculations;
            /// null means no starting point.
            /// </summary>
            public DateTime? RunTime { get; set; }

            /// <summary>
            /// Upper bound checked by the snapshot's NextRunAfter. A run exactly at this moment is
            /// still allowed.
            /// </summary>
            public DateTime? TerminationDate { get; set; }

            /// <summary>
            /// Computed afresh on every read rather than stored, so it always reflects the current
            /// RecurrenceType and RunTime.
            /// </summary>
            public ImmutableTuple<DateTime?> FilterValues
            {
                get
                {
                    if (RecurrenceType == null)
                    {
                        return FilterValuesFor(null, RunTime);
                    }

                    // Snapshotting the type calls its ToImmutable, which runs the type's validator
                    // first, so any exception from that validation surfaces from this getter.
                    RecurrenceType.ToImmutable(out IRecurrenceTypeSnapshot recurrenceType);
                    return FilterValuesFor(recurrenceType, RunTime);
                }
            }

            /// <summary>
            /// Checks this object first, then asks the type, which in the types below passes on to
            /// its settings; null when nothing matches or no type is set.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                return RecurrenceType?.GetObjectByObjectId(objectId);
            }

            #region Validator

            public override void Validate()
            {
                // All recurrence-level rules sit in RecurrenceValidator; ToImmutable depends on
                // this running before the snapshot is built.
                RecurrenceValidator.Validate(this);
            }

            // Hint: use implicit validation
            public IRecurrenceSnapshot ToImmutable()
            {
                // Validation comes first, so a snapshot is only built from a recurrence that
                // passed RecurrenceValidator. The type is then validated again by its own
                // ToImmutable inside the snapshot constructor.
                Validate();
                return new RecurrenceSnapshotImpl(this);
            }

            public void ToImmutable(out IRecurrenceSnapshot immutable)
            {
                // Out-parameter form with the same validation and the same kind of result.
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            /// <summary>
            /// The as-cast turns any object that is not an IRecurrence into null, which the typed
            /// Equals rejects.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrence);

            public bool Equals(IRecurrence obj)
            {
                // Identity is the ObjectId only: two recurrences with the same id but different
                // run times or types are equal.
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                // The hash comes from ObjectId alone to match Equals, so it stays stable while the
                // other properties change.
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                // Null dates and a null type print as nothing, giving output such as
                // IRecurrence[ObjectId=…,RunTime=,TerminationDate=,RecurrenceType=] for a fresh
                // object.
                return "IRecurrence[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(RunTime)}={RunTime}," +
                       $"{nameof(TerminationDate)}={TerminationDate}," +
                       $"{nameof(RecurrenceType)}={RecurrenceType}" +
                       "]";
            }

            #endregion
        }

        /// <summary>
        /// Immutable recurrence. All values are fixed in the constructor, and every run-time
        /// calculation lives here rather than on the mutable class.
        /// </summary>
        private sealed class RecurrenceSnapshotImpl : BaseValidatableObjectSnapshot, IRecurrenceSnapshot
        {
            internal RecurrenceSnapshotImpl(IRecurrence obj) : base(obj)
            {
                // Converting the type calls its ToImmutable, so the type is validated and frozen
                // together with the recurrence.
                obj.RecurrenceType.ToImmutable(out IRecurrenceTypeSnapshot recurrenceType);
                RecurrenceType  = recurrenceType;
                RunTime         = obj.RunTime;
                TerminationDate = obj.TerminationDate;
                // Must follow the RecurrenceType assignment above, which it reads. Filter values
                // are computed once here, unlike the mutable class, which recomputes them on every
                // read.
                FilterValues    = FilterValuesFor(RecurrenceType, RunTime);
            }

            /// <summary>
            /// Never reassigned after construction.
            /// </summary>
            public IRecurrenceTypeSnapshot RecurrenceType { get; }

            public DateTime? RunTime { get; }

            /// <summary>
            /// Inclusive limit for forward runs; CalculatePreviousRun and CalculatePreviousRuns
            /// ignore it.
            /// </summary>
            public DateTime? TerminationDate { get; }

            /// <summary>
            /// Fixed at construction from the converted type and RunTime.
            /// </summary>
            public ImmutableTuple<DateTime?> FilterValues { get; }

            /// <summary>
            /// Runs CalculateNextRun on each access. False when RunTime is null, when the helper
            /// gives no later time, or when the next run falls after TerminationDate.
            /// </summary>
            public bool IsNextRunPossible => CalculateNextRun().HasValue;

            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // No null-conditional here, unlike the mutable class: the constructor already
                // called ToImmutable on the source type, so a snapshot only exists when the source
                // had a type.
                return RecurrenceType.GetObjectByObjectId(objectId);
            }

            /// <summary>
            ///     The run after the given one, null if it is not after the given one (no recurrence) or after the termination date.
            /// </summary>
            private DateTime? NextRunAfter(DateTime runTime)
            {
                // The helper receives the snapshot type and a start time; the two checks below
                // decide whether its answer counts as a next run.
                var nextRun = RecurrenceRunCalculationHelper.CalculateNextRun(RecurrenceType, runTime);
                // A result that is not strictly later than the start means there is no further
                // run. This also stops CalculateNextRuns from stepping onto the same time again.
                // Example: start 10:00, helper returns 10:00, result null.
                if (nextRun <= runTime)
                {
                    return null;
                }

                // TerminationDate is inclusive. With TerminationDate 18:00, a next run at 18:00 is
                // kept and one at 18:01 returns null; with no termination date there is no upper
                // limit.
                if (TerminationDate.HasValue && nextRun > TerminationDate.Value)
                {
                    return null;
                }

                return nextRun;
            }

            public DateTime? CalculateNextRun()
            {
                // Without a run time there is no starting point, so there is no next run.
                if (!RunTime.HasValue)
                {
                    return null;
                }

                // Same rules as every step of CalculateNextRuns: strictly later and within
                // TerminationDate.
                return NextRunAfter(RunTime.Value);
            }

            public DateTime CalculatePreviousRun()
            {
                // Unlike CalculateNextRun, this passes the nullable RunTime straight to the helper
                // and applies neither the strictly-earlier nor the TerminationDate check. Its
                // return type is a plain DateTime, so it never signals a missing run with null.
                return RecurrenceRunCalculationHelper.CalculatePreviousRun(RecurrenceType, RunTime);
            }

            public ReadOnlyCollection<DateTime> CalculateNextRuns(int amount)
            {
                // Walks forward from RunTime one run at a time, each step starting at the previous
                // result, until amount runs are collected or NextRunAfter returns null.
                var result = new List<DateTime>();
                var runTime = RunTime;
                // A null RunTime, or an amount of zero or less, skips the loop and yields an empty
                // list.
                while (runTime.HasValue && result.Count < amount)
                {
                    runTime = NextRunAfter(runTime.Value);
                    // Once NextRunAfter returns null the loop condition fails, so the list can be
                    // shorter than amount. Example: amount 5, a helper stepping one day, RunTime
                    // Monday 9:00 and TerminationDate Wednesday 9:00 give only Tuesday 9:00 and
                    // Wednesday 9:00.
                    if (runTime.HasValue)
                    {
                        result.Add(runTime.Value);
                    }
                }

                // AsReadOnly wraps the list, so callers cannot add to or remove from the result.
                return result.AsReadOnly();
            }

            public ReadOnlyCollection<DateTime> CalculatePreviousRuns(int amount)
            {
                var result = new List<DateTime>();
                var runTime = RunTime;
                // Loops on count only, with no null or termination check. A positive amount yields
                // exactly amount entries unless the helper throws; zero or less yields an empty
                // list.
                while (result.Count < amount)
                {
                    // Each step feeds the last result back in, so entries come in the order found,
                    // stepping away from RunTime. Only the first call receives RunTime itself,
                    // which may be null.
                    runTime = RecurrenceRunCalculationHelper.CalculatePreviousRun(RecurrenceType, runTime);
                    // Value is always present here, because the helper returns a non-nullable
                    // DateTime that is lifted into runTime.
                    result.Add(runTime.Value);
                }

                return result.AsReadOnly();
            }

            public IRecurrence ToMutableObject()
            {
                // Builds a new mutable recurrence whose type is converted back as well, so edits
                // to the result are not made on this snapshot's objects.
                return new RecurrenceImpl(this);
            }

            public void ToMutableObject(out IRecurrence mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            /// <summary>
            /// Equal to any other IRecurrenceSnapshot with the same ObjectId, even one taken at
            /// another time with other values.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceSnapshot);

            public bool Equals(IRecurrenceSnapshot obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                // Same layout as the mutable ToString under a different prefix; FilterValues is
                // not printed.
                return "IRecurrenceSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(RunTime)}={RunTime}," +
                       $"{nameof(TerminationDate)}={TerminationDate}," +
                       $"{nameof(RecurrenceType)}={RecurrenceType}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * Recurrence type daily
         * #################################################################*/
        #region Recurrence type daily

        public static IRecurrenceTypeDaily RecurrenceTypeDaily(Guid objectId)
        {
            // Returns a daily type with no settings yet. GetObjectByObjectId copes with that, but
            // the snapshot constructor calls Settings.ToImmutable.
            return new RecurrenceTypeDailyImpl(objectId);
        }

        /// <summary>
        /// Mutable daily type. Its kind is fixed by the class, and only its settings can change.
        /// </summary>
        private sealed class RecurrenceTypeDailyImpl : BaseValidatableObject, IRecurrenceTypeDaily
        {
            public RecurrenceTypeDailyImpl(Guid objectId) : base(objectId)
            {
            }

            internal RecurrenceTypeDailyImpl(IRecurrenceTypeDailySnapshot snapshot) : base(snapshot)
            {
                // The settings snapshot is turned back into a mutable object through the out
                // overload for IRecurrenceDailySettings.
                snapshot.Settings.ToMutableObject(out IRecurrenceDailySettings settings);
                Settings = settings;
            }

            /// <summary>
            /// Constant Daily, so callers can branch on the kind without type checks.
            /// </summary>
            public ERecurrenceType RecurrenceType => ERecurrenceType.Daily;

            /// <summary>
            /// A daily settings object, such as the workdays or repeat-days kinds created at the
            /// end of this factory; null until set.
            /// </summary>
            public IRecurrenceDailySettings Settings { get; set; }

            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // The null-conditional yields null instead of an exception while Settings is
                // unset.
                return Settings?.GetObjectByObjectId(objectId);
            }

            #region Validator

            public override void Validate()
            {
                // Daily rules sit in RecurrenceTypeDailyValidtor; ToImmutable depends on this
                // call.
                RecurrenceTypeDailyValidtor.Validate(this);
            }

            // Hint: use implicit validation
            public IRecurrenceTypeDailySnapshot ToImmutable()
            {
                // RecurrenceSnapshotImpl reaches this through the IRecurrenceTypeSnapshot
                // overload, so every recurrence snapshot re-validates its daily type.
                Validate();
                return new RecurrenceTypeDailySnapshotImpl(this);
            }

            public void ToImmutable(out IRecurrenceTypeDailySnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Lets code holding only an IRecurrenceType, such as RecurrenceImpl, obtain a base
            /// snapshot; it is the same daily snapshot, upcast.
            /// </summary>
            public void ToImmutable(out IRecurrenceTypeSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            /// <summary>
            /// Objects that are not IRecurrenceTypeDaily compare unequal.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeDaily);

            public bool Equals(IRecurrenceTypeDaily obj)
            {
                // Settings are not compared, only the id.
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                // Settings print through their own ToString, so nested output depends on the
                // settings class.
                return "IRecurrenceTypeDaily[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        /// <summary>
        /// Frozen daily type whose settings are converted to a snapshot once, in the constructor.
        /// </summary>
        private sealed class RecurrenceTypeDailySnapshotImpl : BaseValidatableObjectSnapshot, IRecurrenceTypeDailySnapshot
        {
            internal RecurrenceTypeDailySnapshotImpl(IRecurrenceTypeDaily obj) : base(obj)
            {
                // Settings.ToImmutable is called directly, so the source must have settings by the
                // time it is snapshotted.
                obj.Settings.ToImmutable(out IRecurrenceDailySettingsSnapshot settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.Daily;

            public IRecurrenceDailySettingsSnapshot Settings { get; }

            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // No null check: the constructor already called ToImmutable on the source
                // settings.
                return Settings.GetObjectByObjectId(objectId);
            }

            public IRecurrenceTypeDaily ToMutableObject()
            {
                // Each call returns a new mutable object, so two calls give independent copies.
                return new RecurrenceTypeDailyImpl(this);
            }

            public void ToMutableObject(out IRecurrenceTypeDaily mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Base-interface overload, used by RecurrenceImpl's snapshot constructor to restore a
            /// type without knowing its kind.
            /// </summary>
            public void ToMutableObject(out IRecurrenceType mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeDailySnapshot);

            public bool Equals(IRecurrenceTypeDailySnapshot obj)
            {
                // Matches any daily snapshot with the same ObjectId, regardless of settings.
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeDailySnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * Recurrence type weekly
         * #################################################################*/
        #region Recurrence type weekly

        public static IRecurrenceTypeWeekly RecurrenceTypeWeekly(Guid objectId)
        {
            // New weekly type without settings. Settings must be set before ToImmutable, because
            // the snapshot constructor dereferences them.
            return new RecurrenceTypeWeeklyImpl(objectId);
        }

        /// <summary>
        /// Same shape as the daily type, but it holds IRecurrenceWeeklySettings, such as the
        /// repeat-weeks settings created further down.
        /// </summary>
        private sealed class RecurrenceTypeWeeklyImpl : BaseValidatableObject, IRecurrenceTypeWeekly
        {
            public RecurrenceTypeWeeklyImpl(Guid objectId) : base(objectId)
            {
            }

            internal RecurrenceTypeWeeklyImpl(IRecurrenceTypeWeeklySnapshot snapshot) : base(snapshot)
            {
                // Settings come back as a mutable weekly settings object, not as the snapshot
                // itself.
                snapshot.Settings.ToMutableObject(out IRecurrenceWeeklySettings settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.Weekly;

            public IRecurrenceWeeklySettings Settings { get; set; }

            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Returns null rather than throwing when Settings is unset.
                return Settings?.GetObjectByObjectId(objectId);
            }

            #region Validator

            public override void Validate()
            {
                // Weekly rules sit in RecurrenceTypeWeeklyValidator.
                RecurrenceTypeWeeklyValidator.Validate(this);
            }

            // Hint: use implicit validation
            public IRecurrenceTypeWeeklySnapshot ToImmutable()
            {
                // Runs on every snapshot request, including the ones RecurrenceSnapshotImpl makes
                // for its type.
                Validate();
                return new RecurrenceTypeWeeklySnapshotImpl(this);
            }

            public void ToImmutable(out IRecurrenceTypeWeeklySnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Upcast overload for callers that only know IRecurrenceType.
            /// </summary>
            public void ToImmutable(out IRecurrenceTypeSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeWeekly);

            public bool Equals(IRecurrenceTypeWeekly obj)
            {
                // Only the id counts; settings are ignored.
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeWeekly[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        private sealed class RecurrenceTypeWeeklySnapshotImpl : BaseValidatableObjectSnapshot, IRecurrenceTypeWeeklySnapshot
        {
            internal RecurrenceTypeWeeklySnapshotImpl(IRecurrenceTypeWeekly obj) : base(obj)
            {
                // Converted once here; the snapshot keeps the converted result, not a reference to
                // obj.Settings.
                obj.Settings.ToImmutable(out IRecurrenceWeeklySettingsSnapshot settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.Weekly;

            public IRecurrenceWeeklySettingsSnapshot Settings { get; }

            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Settings is always assigned in the constructor, so it is searched without a null
                // check.
                return Settings.GetObjectByObjectId(objectId);
            }

            public IRecurrenceTypeWeekly ToMutableObject()
            {
                return new RecurrenceTypeWeeklyImpl(this);
            }

            public void ToMutableObject(out IRecurrenceTypeWeekly mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Used when restoring a RecurrenceImpl, whose type property is typed IRecurrenceType.
            /// </summary>
            public void ToMutableObject(out IRecurrenceType mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeWeeklySnapshot);

            public bool Equals(IRecurrenceTypeWeeklySnapshot obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeWeeklySnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * Recurrence type monthly
         * #################################################################*/
        #region Recurrence type monthly

        public static IRecurrenceTypeMonthly RecurrenceTypeMonthly(Guid objectId)
        {
            // Monthly type with no settings; the fixed-day and fluent-day monthly settings are
            // created at the end of this class.
            return new RecurrenceTypeMonthlyImpl(objectId);
        }

        /// <summary>
        /// Mutable monthly type whose RecurrenceType is always Monthly.
        /// </summary>
        private sealed class RecurrenceTypeMonthlyImpl : BaseValidatableObject, IRecurrenceTypeMonthly
        {
            public RecurrenceTypeMonthlyImpl(Guid objectId) : base(objectId)
            {
            }

            internal RecurrenceTypeMonthlyImpl(IRecurrenceTypeMonthlySnapshot snapshot) : base(snapshot)
            {
                // Converts the monthly settings snapshot back to IRecurrenceMonthlySettings.
                snapshot.Settings.ToMutableObject(out IRecurrenceMonthlySettings settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.Monthly;

            public IRecurrenceMonthlySettings Settings { get; set; }

            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // The search ends at this object or continues into its settings, if any.
                return Settings?.GetObjectByObjectId(objectId);
            }

            #region Validator

            public override void Validate()
            {
                // RecurrenceTypeMonthlyValidator decides whether this type may be snapshotted.
                RecurrenceTypeMonthlyValidator.Validate(this);
            }

            // Hint: use implicit validation
            public IRecurrenceTypeMonthlySnapshot ToImmutable()
            {
                // If Validate throws, no snapshot is created.
                Validate();
                return new RecurrenceTypeMonthlySnapshotImpl(this);
            }

            public void ToImmutable(out IRecurrenceTypeMonthlySnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Base-interface form, used when a recurrence snapshots its type.
            /// </summary>
            public void ToImmutable(out IRecurrenceTypeSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeMonthly);

            public bool Equals(IRecurrenceTypeMonthly obj)
            {
                // Id-only equality, as in the other types.
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeMonthly[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        private sealed class RecurrenceTypeMonthlySnapshotImpl : BaseValidatableObjectSnapshot, IRecurrenceTypeMonthlySnapshot
        {
            internal RecurrenceTypeMonthlySnapshotImpl(IRecurrenceTypeMonthly obj) : base(obj)
            {
                // Settings are snapshotted once, through their own ToImmutable.
                obj.Settings.ToImmutable(out IRecurrenceMonthlySettingsSnapshot settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.Monthly;

            public IRecurrenceMonthlySettingsSnapshot Settings { get; }

            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Settings is set in the constructor, so no null-conditional is needed.
                return Settings.GetObjectByObjectId(objectId);
            }

            public IRecurrenceTypeMonthly ToMutableObject()
            {
                // Returns a fresh mutable copy on each call.
                return new RecurrenceTypeMonthlyImpl(this);
            }

            public void ToMutableObject(out IRecurrenceTypeMonthly mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Lets RecurrenceImpl restore this type through IRecurrenceType.
            /// </summary>
            public void ToMutableObject(out IRecurrenceType mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeMonthlySnapshot);

            public bool Equals(IRecurrenceTypeMonthlySnapshot obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeMonthlySnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * Recurrence type quarterly
         * #################################################################*/
        #region Recurrence type quarterly

        public static IRecurrenceTypeQuarterly RecurrenceTypeQuarterly(Guid objectId)
        {
            // Quarterly type with no settings; the fix-day and fluent-day quarterly settings are
            // created at the end of this class.
            return new RecurrenceTypeQuarterlyImpl(objectId);
        }

        /// <summary>
        /// Mutable quarterly type whose RecurrenceType is always Quarterly.
        /// </summary>
        private sealed class RecurrenceTypeQuarterlyImpl : BaseValidatableObject, IRecurrenceTypeQuarterly
        {
            public RecurrenceTypeQuarterlyImpl(Guid objectId) : base(objectId)
            {
            }

            internal RecurrenceTypeQuarterlyImpl(IRecurrenceTypeQuarterlySnapshot snapshot) : base(snapshot)
            {
                // Restores IRecurrenceQuarterlySettings from their snapshot.
                snapshot.Settings.ToMutableObject(out IRecurrenceQuarterlySettings settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.Quarterly;

            public IRecurrenceQuarterlySettings Settings { get; set; }

            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Null when Settings is unset and the id is not this object's.
                return Settings?.GetObjectByObjectId(objectId);
            }

            #region Validator

            public override void Validate()
            {
                // Quarterly rules sit in RecurrenceTypeQuarterlyValidator.
                RecurrenceTypeQuarterlyValidator.Validate(this);
            }

            // Hint: use implicit validation
            public IRecurrenceTypeQuarterlySnapshot ToImmutable()
            {
                // Validates before every snapshot, so each snapshot of this type has passed the
                // validator.
                Validate();
                return new RecurrenceTypeQuarterlySnapshotImpl(this);
            }

            public void ToImmutable(out IRecurrenceTypeQuarterlySnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Base-interface form, called by RecurrenceImpl and RecurrenceSnapshotImpl.
            /// </summary>
            public void ToImmutable(out IRecurrenceTypeSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeQuarterly);

            public bool Equals(IRecurrenceTypeQuarterly obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeQuarterly[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        private sealed class RecurrenceTypeQuarterlySnapshotImpl : BaseValidatableObjectSnapshot, IRecurrenceTypeQuarterlySnapshot
        {
            internal RecurrenceTypeQuarterlySnapshotImpl(IRecurrenceTypeQuarterly obj) : base(obj)
            {
                // A null obj.Settings throws here, since the call has no null check.
                obj.Settings.ToImmutable(out IRecurrenceQuarterlySettingsSnapshot settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.Quarterly;

            public IRecurrenceQuarterlySettingsSnapshot Settings { get; }

            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Searched directly; the constructor has already used the settings.
                return Settings.GetObjectByObjectId(objectId);
            }

            public IRecurrenceTypeQuarterly ToMutableObject()
            {
                // New mutable object on each call.
                return new RecurrenceTypeQuarterlyImpl(this);
            }

            public void ToMutableObject(out IRecurrenceTypeQuarterly mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Restores the type behind the IRecurrenceType interface.
            /// </summary>
            public void ToMutableObject(out IRecurrenceType mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeQuarterlySnapshot);

            public bool Equals(IRecurrenceTypeQuarterlySnapshot obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeQuarterlySnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * Recurrence type yearly
         * #################################################################*/
        #region Recurrence type yearly

        public static IRecurrenceTypeYearly RecurrenceTypeYearly(Guid objectId)
        {
            // Yearly type with no settings; the fix-day and fluent-day yearly settings are created
            // at the end of this class.
            return new RecurrenceTypeYearlyImpl(objectId);
        }

        /// <summary>
        /// Mutable yearly type whose RecurrenceType is always Yearly.
        /// </summary>
        private sealed class RecurrenceTypeYearlyImpl : BaseValidatableObject, IRecurrenceTypeYearly
        {
            public RecurrenceTypeYearlyImpl(Guid objectId) : base(objectId)
            {
            }

            internal RecurrenceTypeYearlyImpl(IRecurrenceTypeYearlySnapshot snapshot) : base(snapshot)
            {
                // Restores IRecurrenceYearlySettings from their snapshot.
                snapshot.Settings.ToMutableObject(out IRecurrenceYearlySettings settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.Yearly;

            public IRecurrenceYearlySettings Settings { get; set; }

            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // The null-conditional keeps a type without settings searchable.
                return Settings?.GetObjectByObjectId(objectId);
            }

            #region Validator

            public override void Validate()
            {
                // Yearly rules sit in RecurrenceTypeYearlyValidator.
                RecurrenceTypeYearlyValidator.Validate(this);
            }

            // Hint: use implicit validation
            public IRecurrenceTypeYearlySnapshot ToImmutable()
            {
                // Validates each time, even when nothing changed since the last snapshot.
                Validate();
                return new RecurrenceTypeYearlySnapshotImpl(this);
            }

            public void ToImmutable(out IRecurrenceTypeYearlySnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Base-interface form for callers that hold IRecurrenceType.
            /// </summary>
            public void ToImmutable(out IRecurrenceTypeSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeYearly);

            public bool Equals(IRecurrenceTypeYearly obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeYearly[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        private sealed class RecurrenceTypeYearlySnapshotImpl : BaseValidatableObjectSnapshot, IRecurrenceTypeYearlySnapshot
        {
            internal RecurrenceTypeYearlySnapshotImpl(IRecurrenceTypeYearly obj) : base(obj)
            {
                // Settings are converted once and kept as a snapshot.
                obj.Settings.ToImmutable(out IRecurrenceYearlySettingsSnapshot settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.Yearly;

            public IRecurrenceYearlySettingsSnapshot Settings { get; }

            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // No null-conditional; the settings were set in the constructor.
                return Settings.GetObjectByObjectId(objectId);
            }

            public IRecurrenceTypeYearly ToMutableObject()
            {
                // Each call builds an independent mutable copy.
                return new RecurrenceTypeYearlyImpl(this);
            }

            public void ToMutableObject(out IRecurrenceTypeYearly mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Used to restore the yearly type into a RecurrenceImpl.
            /// </summary>
            public void ToMutableObject(out IRecurrenceType mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeYearlySnapshot);

            public bool Equals(IRecurrenceTypeYearlySnapshot obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeYearlySnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * Recurrence type none
         * #################################################################*/
        #region Recurrence type none

        public static IRecurrenceTypeNone RecurrenceTypeNone(Guid objectId)
        {
            // New None-kind type with no settings; its settings kinds, at-once and deferred, are
            // created at the end of this class.
            return new RecurrenceTypeNoneImpl(objectId);
        }

        /// <summary>
        /// Mutable type whose RecurrenceType is always None.
        /// </summary>
        private sealed class RecurrenceTypeNoneImpl : BaseValidatableObject, IRecurrenceTypeNone
        {
            public RecurrenceTypeNoneImpl(Guid objectId) : base(objectId)
            {
            }

            internal RecurrenceTypeNoneImpl(IRecurrenceTypeNoneSnapshot snapshot) : base(snapshot)
            {
                // Restores IRecurrenceNoneSettings from their snapshot.
                snapshot.Settings.ToMutableObject(out IRecurrenceNoneSettings settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.None;

            public IRecurrenceNoneSettings Settings { get; set; }

            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Null when Settings is unset and the id is not this object's.
                return Settings?.GetObjectByObjectId(objectId);
            }

            #region Validator

            public override void Validate()
            {
                // None-kind rules sit in RecurrenceTypeNoneValidator.
                RecurrenceTypeNoneValidator.Validate(this);
            }

            // Hint: use implicit validation
            public IRecurrenceTypeNoneSnapshot ToImmutable()
            {
                // A snapshot exists only after the validator has accepted this type.
                Validate();
                return new RecurrenceTypeNoneSnapshotImpl(this);
            }

            public void ToImmutable(out IRecurrenceTypeNoneSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Base-interface form used by the recurrence classes.
            /// </summary>
            public void ToImmutable(out IRecurrenceTypeSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeNone);

            public bool Equals(IRecurrenceTypeNone obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeNone[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        private sealed class RecurrenceTypeNoneSnapshotImpl : BaseValidatableObjectSnapshot, IRecurrenceTypeNoneSnapshot
        {
            internal RecurrenceTypeNoneSnapshotImpl(IRecurrenceTypeNone obj) : base(obj)
            {
                // Settings are snapshotted once through their own ToImmutable.
                obj.Settings.ToImmutable(out IRecurrenceNoneSettingsSnapshot settings);
                Settings = settings;
            }

            public ERecurrenceType RecurrenceType => ERecurrenceType.None;

            public IRecurrenceNoneSettingsSnapshot Settings { get; }

            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Settings is set in the constructor, so it is searched directly.
                return Settings.GetObjectByObjectId(objectId);
            }

            public IRecurrenceTypeNone ToMutableObject()
            {
                // Fresh mutable copy on each call.
                return new RecurrenceTypeNoneImpl(this);
            }

            public void ToMutableObject(out IRecurrenceTypeNone mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Restores this type behind IRecurrenceType for RecurrenceImpl.
            /// </summary>
            public void ToMutableObject(out IRecurrenceType mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceTypeNoneSnapshot);

            public bool Equals(IRecurrenceTypeNoneSnapshot obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IRecurrenceTypeNoneSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Settings)}={Settings}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * Recurrence settings, see namespace fentaVel.Common.Models.Recurrence.Settings
         * #################################################################*/
        #region Recurrence settings

        public static IRecurrenceDailyWorkdaysSettings RecurrenceDailyWorkdaysSettings(Guid objectId)
        {
            // Settings here names the child namespace fentaVel.Common.Models.Recurrence.Settings.
            // Each method from here on only constructs one settings object with the given id and
            // returns it through its interface.
            return new Settings.RecurrenceDailyWorkdaysSettings(objectId);
        }

        public static IRecurrenceDailyRepeatDaysSettings RecurrenceDailyRepeatDaysSettings(Guid objectId)
        {
            return new Settings.RecurrenceDailyRepeatDaysSettings(objectId);
        }

        /// <summary>
        /// Weekly settings for RecurrenceTypeWeekly.Settings.
        /// </summary>
        public static IRecurrenceWeeklyRepeatWeeksSettings RecurrenceWeeklyRepeatWeeksSettings(Guid objectId)
        {
            return new Settings.RecurrenceWeeklyRepeatWeeksSettings(objectId);
        }

        /// <summary>
        /// The two monthly settings kinds, fix-day and fluent-day, both fit
        /// IRecurrenceMonthlySettings holders.
        /// </summary>
        public static IRecurrenceMonthlyFixDayInMonthSettings RecurrenceMonthlyFixDayInMonthSettings(Guid objectId)
        {
            return new Settings.RecurrenceMonthlyFixDayInMonthSettings(objectId);
        }

        public static IRecurrenceMonthlyFluentDayInMonthSettings RecurrenceMonthlyFluentDayInMonth(Guid objectId)
        {
            return new Settings.RecurrenceMonthlyFluentDayInMonthSettings(objectId);
        }

        /// <summary>
        /// Quarterly settings, paired with RecurrenceTypeQuarterly.
        /// </summary>
        public static IRecurrenceQuarterlyFixDayInQuartalSettings RecurrenceQuarterlyFixDayInQuartalSettings(Guid objectId)
        {
            return new Settings.RecurrenceQuarterlyFixDayInQuartalSettings(objectId);
        }

        public static IRecurrenceQuarterlyFluentDayInQuartalSettings RecurrenceQuarterlyFluentDayInQuartalSettings(Guid objectId)
        {
            return new Settings.RecurrenceQuarterlyFluentDayInQuartalSettings(objectId);
        }

        /// <summary>
        /// Yearly settings, paired with RecurrenceTypeYearly.
        /// </summary>
        public static IRecurrenceYearlyFixDayInYearSettings RecurrenceYearlyFixDayInYearSettings(Guid objectId)
        {
            return new Settings.RecurrenceYearlyFixDayInYearSettings(objectId);
        }

        public static IRecurrenceYearlyFluentDayInYearSettings RecurrenceYearlyFluentDayInYearSettings(Guid objectId)
        {
            return new Settings.RecurrenceYearlyFluentDayInYearSettings(objectId);
        }

        /// <summary>
        /// At-once and deferred settings, paired with RecurrenceTypeNone.
        /// </summary>
        public static IRecurrenceNoneAtOnceSettings RecurrenceNoneAtOnceSettings(Guid objectId)
        {
            return new Settings.RecurrenceNoneAtOnceSettings(objectId);
        }

        public static IRecurrenceNoneDeferredSettings RecurrenceNoneDeferredSettings(Guid objectId)
        {
            return new Settings.RecurrenceNoneDeferredSettings(objectId);
        }

        #endregion
    }

    #endregion
}
