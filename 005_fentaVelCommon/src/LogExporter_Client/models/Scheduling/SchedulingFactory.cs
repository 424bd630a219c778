/*
 * Builds and converts the schedule model: a mutable schedule with its state, recurrence, export
 * settings and download requests, two kinds of schedule state (Ok and Broken), and the records a
 * Broken state holds. Each mutable class here has a snapshot twin. ToImmutable validates the
 * mutable object first and then builds the snapshot from it. ToMutableObject on a snapshot builds
 * a new mutable object from the snapshot's values, so an edit goes from snapshot to mutable, then
 * through validation, and back to a snapshot. Every implementation class is private, so callers
 * can create objects only through the public static methods. Each class compares and hashes by
 * ObjectId alone, and GetObjectByObjectId walks the object tree and returns the first object that
 * matches the ID.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.DownloadDataStructure.Collections;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Recurrence.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Scheduling.Base;
using fentaVel.Common.Models.Scheduling.Collections;
using fentaVel.Common.Models.Scheduling.DefaultValues;
using fentaVel.Common.Models.Scheduling.Interfaces;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;
using fentaVel.Common.Models.Scheduling.Validators;

namespace fentaVel.Common.Models.Scheduling
{
    #region Factory

    /// <summary>
    ///     Helper class to create new schedule objects and schedule states.
    /// </summary>
    public static class SchedulingFactory
    {
        /* #################################################################
         * Schedule
         * #################################################################*/
        #region Schedule

        public static ISchedule Schedule()
        {
            // Gets a fresh random ObjectId through the parameterless constructor. That constructor
            // also gives the schedule its own separate ScheduleId, the default state and two
            // slots.
            return new ScheduleImpl();
        }

        /// <summary>
        /// Use this overload to give the new schedule a known ObjectId. ScheduleId is still a new
        /// random value, not the passed ID.
        /// </summary>
        public static ISchedule Schedule(Guid objectId)
        {
            return new ScheduleImpl(objectId);
        }

        /// <summary>
        /// Mutable schedule that can only be made through the factory methods or from a snapshot.
        /// Its download requests live in a private collection and change only through the Add and
        /// RemoveAllDownloadRequests methods, while the DownloadRequests property exposes a
        /// read-only view.
        /// </summary>
        private sealed class ScheduleImpl : BaseScheduleObject, ISchedule
        {
            /// <summary>
            /// Created together with the object, so the collection exists even for a schedule that
            /// never had a request added.
            /// </summary>
            private readonly DownloadRequestCollection _downloadRequestCollection = new DownloadRequestCollection();

            public ScheduleImpl(Guid objectId) : base(objectId)
            {
                // ScheduleId is drawn separately from ObjectId, so a newly made schedule has two
                // different GUIDs. The snapshot round trip keeps ScheduleId, so schedules produced
                // by GetFollowingSchedule share it with the schedule they came from.
                ScheduleId     = Guid.NewGuid();
                // The start state comes from ScheduleDefaultValues. Name and the reference-typed
                // parts stay null, and OwnerId stays Guid.Empty, until the caller sets them.
                ScheduleState  = ScheduleDefaultValues.ScheduleState;
                // A new schedule starts with two slots unless the caller changes Slots.
                Slots          = 2;
            }

            /// <summary>
            /// Chains to the Guid constructor with a new random ObjectId, so both public
            /// constructors share one set of defaults.
            /// </summary>
            public ScheduleImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable schedule from a snapshot; within this factory it is reached
            /// through the snapshot's ToMutableObject. Nested parts go through AsMutable and
            /// AsMutableList, so the members end up with the mutable interface types rather than
            /// the snapshot types.
            /// </summary>
            internal ScheduleImpl(IScheduleSnapshot snapshot) : base(snapshot)
            {
                ScheduleId                   = snapshot.ScheduleId;
                OwnerId                      = snapshot.OwnerId;
                Name                         = snapshot.Name;
                ScheduleState                = snapshot.ScheduleState.AsMutable();
                Recurrence                   = snapshot.Recurrence.AsMutable();
                Slots                        = snapshot.Slots;
                TargetFormatExportSettings   = snapshot.TargetFormatExportSettings.AsMutable();
                // Requests are added into the collection created by the field initializer instead
                // of replacing it, so DownloadRequests keeps reading from the same collection
                // object.
                _downloadRequestCollection.Add(snapshot.DownloadRequests.AsMutableList());
                CreateTableLayoutsOnly       = snapshot.CreateTableLayoutsOnly;
                LimitDependencySize          = snapshot.LimitDependencySize;
            }

            public Guid ScheduleId { get; set; }

            public Guid OwnerId { get; set; }

            public string Name { get; set; }

            public int Slots { get; set; }

            public IExportSettings TargetFormatExportSettings { get; set; }

            public IScheduleState ScheduleState { get; set; }

            public IRecurrence Recurrence { get; set; }

            public bool CreateTableLayoutsOnly { get; set; }

            public bool LimitDependencySize { get; set; }

            /// <summary>
            /// Read-only view of the collection's values. Add or clear requests through the methods
            /// below, not through this property.
            /// </summary>
            public ReadOnlyCollection<IDownloadRequest> DownloadRequests => _downloadRequestCollection.Values;

            /// <summary>
            /// Search order is this schedule, then ScheduleState, Recurrence and
            /// TargetFormatExportSettings, then each download request in list order. The first
            /// non-null hit wins, so if two parts answer for the same ID, the part that comes
            /// earlier in this order is returned. Null means no part knows the ID.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Check object tree
                IObject foundObject;

                // Null parts are skipped, so a schedule whose state, recurrence or export settings
                // were never set can still be searched.
                if ((ScheduleState != null) && ((foundObject = ScheduleState.GetObjectByObjectId(objectId)) != null))
                {
                    return foundObject;
                }

                if ((Recurrence != null) && ((foundObject = Recurrence.GetObjectByObjectId(objectId)) != null))
                {
                    return foundObject;
                }

                if ((TargetFormatExportSettings != null) && ((foundObject = TargetFormatExportSettings.GetObjectByObjectId(objectId)) != null))
                {
                    return foundObject;
                }

                // Requests are searched last and in the order the collection holds them.
                foreach (IDownloadRequest downloadRequest in DownloadRequests)
                {
                    if ((foundObject = downloadRequest.GetObjectByObjectId(objectId)) != null)
                    {
                        return foundObject;
                    }
                }

                return null;
            }

            #region Collections

            public void Add(IDownloadRequest downloadRequest)
            {
                // Whatever rules apply to adding belong to DownloadRequestCollection; this method
                // only forwards to it.
                _downloadRequestCollection.Add(downloadRequest);
            }

            public void Add(IList<IDownloadRequest> downloadRequests)
            {
                _downloadRequestCollection.Add(downloadRequests);
            }

            public void RemoveAllDownloadRequests()
            {
                // Removes every download request from the schedule's collection.
                _downloadRequestCollection.Clear();
            }

            #endregion

            /* --------------------------------------------------------
             * Validator + GetImmutable
             * --------------------------------------------------------*/
            #region Validator

            public override void Validate()
            {
                // All schedule rules sit in ScheduleValidator. This override only hands the
                // schedule to it, and it is the first step of ToImmutable.
                ScheduleValidator.Validate(this);
            }

            // Hint: use implicit validation
            public IScheduleSnapshot ToImmutable()
            {
                // Validation runs before the snapshot constructor. If the validator throws, the
                // exception reaches the caller and no snapshot is built.
                Validate();
                return new ScheduleSnapshotImpl(this);
            }

            public void ToImmutable(out IScheduleSnapshot immutable)
            {
                // Out-parameter form of ToImmutable, with the same validation.
                immutable = ToImmutable();
            }
            #endregion

            /* --------------------------------------------------------
             * Equal + HashCode
             * --------------------------------------------------------*/
            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as ISchedule);

            /// <summary>
            /// Equality and the hash below use ObjectId only, so two schedules with the same
            /// ObjectId are equal even if their names, slots or requests differ. An object that is
            /// not an ISchedule compares unequal, because the 'as' cast yields null.
            /// </summary>
            public bool Equals(ISchedule obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                // The hash comes from ObjectId alone so that it agrees with Equals.
                return ObjectId.GetHashCode();
            }

            #endregion

            /* --------------------------------------------------------
             * To String
             * --------------------------------------------------------*/
            #region To string

            public override string ToString()
            {
                // Debug text. Name is joined with '+', so a null name prints as empty text, and
                // the download requests appear only as their count.
                return "ISchedule[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(ScheduleId)}={ScheduleId}," +
                       $"{nameof(OwnerId)}={OwnerId}," +
                       "Name=" + Name + "," +
                       $"{nameof(Slots)}={Slots}," +
                       $"{nameof(TargetFormatExportSettings)}={TargetFormatExportSettings}," +
                       $"{nameof(ScheduleState)}={ScheduleState}," +
                       $"{nameof(Recurrence)}={Recurrence}," +
                       $"{nameof(DownloadRequests)}={DownloadRequests.Count}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * Synchronisation Schedule Immutable
         * #################################################################*/
        #region Synchronisation Schedule Immutable

        private sealed class ScheduleSnapshotImpl : BaseScheduleObjectSnapshot, IScheduleSnapshot
        {
            /// <summary>
            /// Built from ToImmutable after validation. Each nested part goes through AsImmutable
            /// or AsImmutableList, so the members have the snapshot interface types. All properties
            /// are get-only and are set once here.
            /// </summary>
            internal ScheduleSnapshotImpl(ISchedule obj) : base(obj)
            {
                ScheduleId                 = obj.ScheduleId;
                OwnerId                    = obj.OwnerId;
                Name                       = obj.Name;
                ScheduleState              = obj.ScheduleState.AsImmutable();
                Recurrence                 = obj.Recurrence.AsImmutable();
                Slots                      = obj.Slots;
                TargetFormatExportSettings = obj.TargetFormatExportSettings.AsImmutable();
                // Requests are turned into a list of snapshots and wrapped with AsReadOnly, so
                // nobody can add or remove entries through the snapshot's DownloadRequests.
                DownloadRequests           = obj.DownloadRequests.AsImmutableList().AsReadOnly();
                CreateTableLayoutsOnly     = obj.CreateTableLayoutsOnly;
                LimitDependencySize        = obj.LimitDependencySize;

            }

            public Guid ScheduleId { get; }

            public Guid OwnerId { get; }

            public string Name { get; }

            public IScheduleStateSnapshot ScheduleState { get; }

            public IRecurrenceSnapshot Recurrence { get; }

            public int Slots { get; }

            public IExportSettingsSnapshot TargetFormatExportSettings { get; }

            public ReadOnlyCollection<IDownloadRequestSnapshot> DownloadRequests { get; }

            public bool CreateTableLayoutsOnly { get; }

            public bool LimitDependencySize { get; }

            /// <summary>
            /// Uses the same search order as the mutable schedule. Unlike the mutable version, it
            /// calls into ScheduleState, Recurrence and TargetFormatExportSettings without null
            /// checks, so it relies on all three having been set when the snapshot was made.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Check object tree
                IImmutableObject foundObject;

                if ((foundObject = ScheduleState.GetObjectByObjectId(objectId)) != null)
                {
                    return foundObject;
                }

                if ((foundObject = Recurrence.GetObjectByObjectId(objectId)) != null )
                {
                    return foundObject;
                }

                if ((foundObject = TargetFormatExportSettings.GetObjectByObjectId(objectId)) != null)
                {
                    return foundObject;
                }

                foreach (IDownloadRequestSnapshot downloadRequest in DownloadRequests)
                {
                    if ((foundObject = downloadRequest.GetObjectByObjectId(objectId)) != null)
                    {
                        return foundObject;
                    }
                }

                return null;
            }


            public ScheduleUpdateCheckFailureReason IsValidUpdate(IScheduleSnapshot newSchedule)
            {
                // A null new schedule throws ArgumentException before any validator is built.
                if (newSchedule == null) throw new ArgumentException(nameof(newSchedule));
                // Compares this snapshot, the current schedule, with the proposed one. The
                // validator decides which changes are allowed and returns its verdict as a
                // ScheduleUpdateCheckFailureReason.
                ScheduleUpdateValidator validator = new ScheduleUpdateValidator(this, newSchedule);
                return validator.IsValidUpdate();
            }

            /// <summary>
            /// Produces the snapshot for the next run: the same schedule with its recurrence
            /// RunTime moved to the next calculated run. It returns null both when the recurrence
            /// allows no further run and when any step throws, so a caller cannot tell the two
            /// cases apart from the result.
            /// </summary>
            public IScheduleSnapshot GetFollowingSchedule()
            {
                if (!Recurrence.IsNextRunPossible)
                {
                    return null;
                }
                ISchedule schedule;
                try
                {
                    // Works on a new mutable object built from this snapshot, whose get-only
                    // properties keep their values. The ScheduleImpl snapshot constructor carries
                    // ScheduleId over into the result.
                    schedule                 = ToMutableObject();
                    // Only RunTime is changed. CalculateNextRun is asked of this snapshot's
                    // recurrence, not of the mutable copy.
                    schedule.Recurrence.RunTime = Recurrence.CalculateNextRun();
                    // ToImmutable validates again, so a next run that breaks a schedule rule
                    // throws; the exception is caught below and the method returns null.
                    return schedule.ToImmutable();
                }
                catch
                {
                    // Any exception from converting, calculating or validating is swallowed here
                    // and becomes null.
                    return null;
                }
            }

            public ISchedule ToMutableObject()
            {
                // Goes through ScheduleImpl's internal snapshot constructor, so each call gives a
                // separate mutable object.
                return new ScheduleImpl(this);
            }

            public void ToMutableObject(out ISchedule mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            /// <summary>
            /// Same ObjectId-only equality as the mutable schedule. The other object must be an
            /// IScheduleSnapshot to match here.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IScheduleSnapshot);

            public bool Equals(IScheduleSnapshot obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            /* --------------------------------------------------------
             * To String
             * --------------------------------------------------------*/
            #region To string

            public override string ToString()
            {
                // Same layout as the mutable ToString but with its own prefix, so log text shows
                // which kind was printed.
                return "IScheduleSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(ScheduleId)}={ScheduleId}," +
                       $"{nameof(OwnerId)}={OwnerId}," +
                       "Name=" + Name + "," +
                       $"{nameof(Slots)}={Slots}," +
                       $"{nameof(TargetFormatExportSettings)}={TargetFormatExportSettings}," +
                       $"{nameof(ScheduleState)}={ScheduleState}," +
                       $"{nameof(Recurrence)}={Recurrence}," +
                       $"{nameof(DownloadRequests)}={DownloadRequests.Count}" +
                       "]";
            }

            #endregion
        }



        #endregion

        /* #################################################################
         * IScheduleStateOk
         * #################################################################*/
        #region Schedule State Ok

        public static IScheduleStateOk ScheduleStateOk()
        {
            // The new Ok state gets a random ObjectId and carries no data of its own beyond what
            // BaseScheduleState holds.
            return new ScheduleStateOkImpl();
        }

        public static IScheduleStateOk ScheduleStateOk(Guid objectId)
        {
            return new ScheduleStateOkImpl(objectId);
        }

        /// <summary>
        /// Marker state that adds only its StateType, validation, conversions, equality and text
        /// output to BaseScheduleState.
        /// </summary>
        private sealed class ScheduleStateOkImpl : BaseScheduleState, IScheduleStateOk
        {
            public ScheduleStateOkImpl(Guid objectId) : base(objectId)
            {
            }

            public ScheduleStateOkImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// There is nothing to copy beyond what the base constructor takes from the snapshot.
            /// </summary>
            internal ScheduleStateOkImpl(IScheduleStateOkSnapshot snapshot) : base(snapshot)
            {
            }

            /// <summary>
            /// Fixed tag, so code holding an IScheduleState can branch on the kind without type
            /// checks.
            /// </summary>
            public override EScheduleState StateType => EScheduleState.Ok;
            /* --------------------------------------------------------
             * Validator
             * --------------------------------------------------------*/
            #region Validator

            public override void Validate()
            {
                // Delegates to ScheduleStateOkValidator; this is the first step of ToImmutable.
                ScheduleStateOkValidator.Validate(this);
            }

            // Hint: use implicit validation
            public IScheduleStateOkSnapshot ToImmutable()
            {
                // Validates first, then builds the snapshot, as the schedule does.
                Validate();
                return new ScheduleStateOkSnapshotImpl(this);
            }

            /// <summary>
            /// Override of the base out-overload. A caller holding only the general state type
            /// still gets an Ok snapshot and still goes through validation, because this calls the
            /// typed ToImmutable.
            /// </summary>
            public override void ToImmutable(out IScheduleStateSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IScheduleStateOkSnapshot immutable)
            {
                immutable = ToImmutable();
            }
            #endregion

            /* --------------------------------------------------------
             * Equal + HashCode
             * --------------------------------------------------------*/
            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IScheduleStateOk);

            /// <summary>
            /// ObjectId-only equality, as in every class here.
            /// </summary>
            public bool Equals(IScheduleStateOk obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            /* --------------------------------------------------------
             * To String
             * --------------------------------------------------------*/
            #region To string

            public override string ToString()
            {
                // Only ObjectId is printed, since this state adds no fields of its own.
                return "IScheduleStateOk[" +
                       $"{nameof(ObjectId)}={ObjectId}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * IScheduleStateOkSnapshot
         * #################################################################*/
        #region Schedule State Ok Snapshot

        private sealed class ScheduleStateOkSnapshotImpl : BaseScheduleStateSnapshot, IScheduleStateOkSnapshot
        {
            /// <summary>
            /// Holds nothing beyond the base snapshot data. Within this factory it is made by the
            /// Ok state's ToImmutable after validation.
            /// </summary>
            internal ScheduleStateOkSnapshotImpl(IScheduleStateOk obj) : base(obj)
            {
            }

            public override EScheduleState StateType => EScheduleState.Ok;

            public IScheduleStateOk ToMutableObject()
            {
                // Goes through ScheduleStateOkImpl's internal snapshot constructor.
                return new ScheduleStateOkImpl(this);
            }

            /// <summary>
            /// Base out-overload, so code typed against the general state snapshot gets an Ok
            /// mutable state back.
            /// </summary>
            public override void ToMutableObject(out IScheduleState mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IScheduleStateOk mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IScheduleStateOkSnapshot);

            /// <summary>
            /// Equality by ObjectId only.
            /// </summary>
            public bool Equals(IScheduleStateOkSnapshot obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            /* --------------------------------------------------------
             * To String
             * --------------------------------------------------------*/
            #region To string

            public override string ToString()
            {
                return "IScheduleStateOkSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}" +
                       "]";
            }

            #endregion
        }



        #endregion

        /* #################################################################
         * IScheduleStateBroken
         * #################################################################*/
        #region Schedule State Broken

        public static IScheduleStateBroken ScheduleStateBroken()
        {
            // The new Broken state gets a random ObjectId and an empty record list; records are
            // added afterwards through Add.
            return new ScheduleStateBrokenImpl();
        }

        public static IScheduleStateBroken ScheduleStateBroken(Guid objectId)
        {
            return new ScheduleStateBrokenImpl(objectId);
        }

        /// <summary>
        /// State that holds a list of records, each with a BrokenType, an ErrorCode and an optional
        /// ErrorObjectId.
        /// </summary>
        private sealed class ScheduleStateBrokenImpl : BaseScheduleState, IScheduleStateBroken
        {
            /// <summary>
            /// Created together with the state, so the collection exists even when there are no
            /// records.
            /// </summary>
            private readonly ScheduleStateBrokenTypeRecordCollection _recordCollection = new ScheduleStateBrokenTypeRecordCollection();

            public ScheduleStateBrokenImpl(Guid objectId) : base(objectId)
            {
            }

            public ScheduleStateBrokenImpl() : this(Guid.NewGuid())
            {
            }

            internal ScheduleStateBrokenImpl(IScheduleStateBrokenSnapshot snapshot) : base(snapshot)
            {
                // Snapshot records are converted with AsMutableList and added into the field's
                // collection.
                _recordCollection.Add(snapshot.Records.AsMutableList());
            }

            public override EScheduleState StateType => EScheduleState.Broken;

            public ReadOnlyCollection<IScheduleStateBrokenTypeRecord> Records => _recordCollection.Values;

            /// <summary>
            /// Checks this state first, then each record in order. A record also answers for its
            /// ErrorObjectId, so a schedule search for an ID named in a record returns that record.
            /// Because the schedule searches ScheduleState before its other parts, such a record
            /// comes back ahead of the part itself, for example a download request whose ID appears
            /// as an ErrorObjectId.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Check object tree
                IObject foundObject;
                foreach (IScheduleStateBrokenTypeRecord record in Records)
                {
                    if ((foundObject = record.GetObjectByObjectId(objectId)) != null)
                    {
                        return foundObject;
                    }
                }

                return null;
            }

            #region Collection

            public void Add(IScheduleStateBrokenTypeRecord record)
            {
                // Forwards to the record collection; whatever rules it has for adding apply.
                _recordCollection.Add(record);
            }

            public void Add(IList<IScheduleStateBrokenTypeRecord> records)
            {
                // Adds a list of records through the collection in one call.
                _recordCollection.Add(records);
            }

            public void Remove(IScheduleStateBrokenTypeRecord record)
            {
                // The collection does the removal; record equality here is by ObjectId.
                _recordCollection.Remove(record);
            }
            #endregion

            /* --------------------------------------------------------
             * Validator
             * --------------------------------------------------------*/
            #region Validator

            public override void Validate()
            {
                // Broken-state rules live in ScheduleStateBrokenValidator.
                ScheduleStateBrokenValidator.Validate(this);
            }

            // Hint: use implicit validation
            public IScheduleStateBrokenSnapshot ToImmutable()
            {
                // Validates, then builds the snapshot; the snapshot constructor turns the records
                // into record snapshots.
                Validate();
                return new ScheduleStateBrokenSnapshotImpl(this);
            }

            public override void ToImmutable(out IScheduleStateSnapshot immutable)
            {
                // Typed path for callers holding the base state type; validation still runs.
                immutable = ToImmutable();
            }

            public void ToImmutable(out IScheduleStateBrokenSnapshot immutable)
            {
                immutable = ToImmutable();
            }
            #endregion

            /* --------------------------------------------------------
             * Equal + HashCode
             * --------------------------------------------------------*/
            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IScheduleStateBroken);

            public bool Equals(IScheduleStateBroken obj)
            {
                // ObjectId only, so the record list plays no part in equality or hashing.
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            /* --------------------------------------------------------
             * To String
             * --------------------------------------------------------*/
            #region To string

            public override string ToString()
            {
                // Records appear only as their count.
                return "IScheduleStateBroken[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Records)}={Records.Count}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * IScheduleStateBrokenSnapshot
         * #################################################################*/
        #region Schedule State Broken Snapshot

        private sealed class ScheduleStateBrokenSnapshotImpl : BaseScheduleStateSnapshot, IScheduleStateBrokenSnapshot
        {
            internal ScheduleStateBrokenSnapshotImpl(IScheduleStateBroken obj) : base(obj)
            {
                // Records become record snapshots wrapped read-only, so the snapshot's list cannot
                // be changed through Records.
                Records = obj.Records.AsImmutableList().AsReadOnly();
            }

            public override EScheduleState StateType => EScheduleState.Broken;

            public ReadOnlyCollection<IScheduleStateBrokenTypeRecordSnapshot> Records { get; }

            /// <summary>
            /// Same search as the mutable Broken state, but over record snapshots.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Check object tree
                IImmutableObject foundObject;
                foreach (IScheduleStateBrokenTypeRecordSnapshot record in Records)
                {
                    if ((foundObject = record.GetObjectByObjectId(objectId)) != null)
                    {
                        return foundObject;
                    }
                }

                return null;
            }

            public IScheduleStateBroken ToMutableObject()
            {
                // Rebuilds a mutable Broken state; its constructor adds mutable versions of these
                // records.
                return new ScheduleStateBrokenImpl(this);
            }

            public override void ToMutableObject(out IScheduleState mutableObject)
            {
                // Base out-overload for code typed against the general state snapshot.
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IScheduleStateBroken mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IScheduleStateBrokenSnapshot);

            public bool Equals(IScheduleStateBrokenSnapshot obj)
            {
                // Equality by ObjectId only; the records are not compared.
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            /* --------------------------------------------------------
             * To String
             * --------------------------------------------------------*/
            #region To string

            public override string ToString()
            {
                // Records are printed only as their count.
                return "IScheduleStateBrokenSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Records)}={Records.Count}" +
                       "]";
            }

            #endregion
        }



        #endregion


        /* #################################################################
         * IScheduleStateBroken Record
         * #################################################################*/
        #region Schedule State Broken Record

        public static IScheduleStateBrokenTypeRecord ScheduleStateBrokenTypeRecord()
        {
            // Record with a random ObjectId. BrokenType and ErrorCode start at their enums'
            // default values, and ErrorObjectId starts at null.
            return new ScheduleStateBrokenTypeRecordImpl();
        }

        public static IScheduleStateBrokenTypeRecord ScheduleStateBrokenTypeRecord(Guid objectId)
        {
            return new ScheduleStateBrokenTypeRecordImpl(objectId);
        }

        /// <summary>
        /// Describes one reason a state is Broken, through BrokenType, ErrorCode and an optional
        /// ErrorObjectId.
        /// </summary>
        private sealed class ScheduleStateBrokenTypeRecordImpl : BaseScheduleObject, IScheduleStateBrokenTypeRecord
        {
            public ScheduleStateBrokenTypeRecordImpl(Guid objectId) : base(objectId)
            {
            }

            public ScheduleStateBrokenTypeRecordImpl() : this(Guid.NewGuid())
            {
            }

            internal ScheduleStateBrokenTypeRecordImpl(IScheduleStateBrokenTypeRecordSnapshot snapshot) : base(snapshot)
            {
                BrokenType    = snapshot.BrokenType;
                ErrorCode     = snapshot.ErrorCode;
                ErrorObjectId = snapshot.ErrorObjectId;
            }

            public EScheduleStateBrokenType        BrokenType    { get; set; }
            public EScheduleStateBrokenTypeError   ErrorCode     { get; set; }
            /// <summary>
            /// Nullable: null means the record names no object, and GetObjectByObjectId then
            /// matches on ObjectId alone.
            /// </summary>
            public Guid?                           ErrorObjectId { get; set; }

            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // A record also answers for the object it names and returns itself rather than
                // that object. For example, a record with ObjectId A and ErrorObjectId B is
                // returned for a search for A or for B.
                if (ErrorObjectId.HasValue &&
                    ErrorObjectId.Value.Equals(objectId))
                {
                    return this;
                }

                return null;
            }

            /* --------------------------------------------------------
             * Validator
             * --------------------------------------------------------*/
            #region Validator

            public override void Validate()
            {
                // Record rules live in ScheduleStateBrokenTypeRecordValidator, which ToImmutable
                // calls first.
                ScheduleStateBrokenTypeRecordValidator.Validate(this);
            }

            // Hint: use implicit validation
            public IScheduleStateBrokenTypeRecordSnapshot ToImmutable()
            {
                // Validates, then copies the three values into a snapshot.
                Validate();
                return new ScheduleStateBrokenTypeRecordSnapshotImpl(this);
            }

            public void ToImmutable(out IScheduleStateBrokenTypeRecordSnapshot immutable)
            {
                immutable = ToImmutable();
            }
            #endregion

            /* --------------------------------------------------------
             * Equal + HashCode
             * --------------------------------------------------------*/
            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IScheduleStateBrokenTypeRecord);

            public bool Equals(IScheduleStateBrokenTypeRecord obj)
            {
                // Equality ignores BrokenType, ErrorCode and ErrorObjectId, so two records with
                // the same ObjectId are equal.
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            /* --------------------------------------------------------
             * To String
             * --------------------------------------------------------*/
            #region To string

            public override string ToString()
            {
                // A null ErrorObjectId prints as empty text in the interpolated string.
                return "IScheduleStateBrokenTypeRecord[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(BrokenType)}={BrokenType}," +
                       $"{nameof(ErrorCode)}={ErrorCode}," +
                       $"{nameof(ErrorObjectId)}={ErrorObjectId}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * IScheduleStateBrokenTypeRecordSnapshot
         * #################################################################*/
        #region Schedule State Broken Record Snapshot

        private sealed class ScheduleStateBrokenTypeRecordSnapshotImpl : BaseScheduleObjectSnapshot, IScheduleStateBrokenTypeRecordSnapshot
        {
            /// <summary>
            /// The two enums and the nullable Guid are value types, so this assignment copies them,
            /// and later edits to the mutable record do not reach this snapshot.
            /// </summary>
            internal ScheduleStateBrokenTypeRecordSnapshotImpl(IScheduleStateBrokenTypeRecord obj) : base(obj)
            {
                BrokenType    = obj.BrokenType;
                ErrorCode     = obj.ErrorCode;
                ErrorObjectId = obj.ErrorObjectId;
            }

            public EScheduleStateBrokenType        BrokenType     { get; }
            public EScheduleStateBrokenTypeError   ErrorCode     { get; }
            public Guid?                           ErrorObjectId { get; }

            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                // Matches on ErrorObjectId as the mutable record does, so lookups behave the same
                // before and after ToImmutable.
                if (ErrorObjectId.HasValue &&
                    ErrorObjectId.Value.Equals(objectId))
                {
                    return this;
                }

                return null;
            }

            public IScheduleStateBrokenTypeRecord ToMutableObject()
            {
                // Goes back through the record's internal snapshot constructor, which copies the
                // three values.
                return new ScheduleStateBrokenTypeRecordImpl(this);
            }

            public void ToMutableObject(out IScheduleStateBrokenTypeRecord mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IScheduleStateBrokenTypeRecordSnapshot);

            public bool Equals(IScheduleStateBrokenTypeRecordSnapshot obj)
            {
                // Equality by ObjectId only, as in the mutable record.
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            /* --------------------------------------------------------
             * To String
             * --------------------------------------------------------*/
            #region To string

            public override string ToString()
            {
                // Same fields as the mutable record's text, with the snapshot prefix.
                return "IScheduleStateBrokenTypeRecordSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(BrokenType)}={BrokenType}," +
                       $"{nameof(ErrorCode)}={ErrorCode}," +
                       $"{nameof(ErrorObjectId)}={ErrorObjectId}" +
                       "]";
            }

            #endregion
        }



        #endregion
    }

    #endregion
}
