/*
 * Holds the editable settings of a daily recurrence that repeats every DayCount days. A new object
 * starts from the default day count, or copies the count from a snapshot. ToImmutable first
 * validates the current state and only then builds a RecurrenceDailyRepeatDaysSettingsSnapshot;
 * its out overloads return that result under the specific, daily or general snapshot interface.
 * Equality and hashing depend on ObjectId alone.
 */
using System;
using fentaVel.Common.Models.Recurrence.DefaultValues;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;
using fentaVel.Common.Models.Recurrence.Validators;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// The settings of a daily recurrence every n days, defined by <see cref="ERecurrenceDailySettings.RepeatDays"/>.
    /// </summary>
    public sealed class RecurrenceDailyRepeatDaysSettings : BaseRecurrenceSettings, IRecurrenceDailyRepeatDaysSettings
    {
        internal RecurrenceDailyRepeatDaysSettings(Guid objectId)
            : base(objectId)
        {
            // A fresh object gets the shared default count instead of the implicit int value 0.
            DayCount = RecurrenceDailyRepeatDaysSettingsDefaultValues.DayCount;
        }

        internal RecurrenceDailyRepeatDaysSettings(IRecurrenceDailyRepeatDaysSettingsSnapshot snapshot)
            : base(snapshot)
        {
            // Copies the count, so later edits to this object cannot reach the snapshot, whose
            // DayCount is read-only.
            DayCount = snapshot.DayCount;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Daily;

        public ERecurrenceDailySettings SettingsType => ERecurrenceDailySettings.RepeatDays;

        /// <summary>
        /// Nothing is checked on assignment, so any int is stored, including zero or a negative
        /// value. Only the validator run by Validate or ToImmutable decides whether that value is
        /// accepted.
        /// </summary>
        public int DayCount { get; set; }

        #region Validator

        public override void Validate()
        {
            RecurrenceDailyRepeatDaysSettingsValidator.Validate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceDailyRepeatDaysSettingsSnapshot ToImmutable()
        {
            // Validation runs first. If it throws, the exception leaves before the snapshot
            // constructor runs, so no snapshot is created from that state.
            Validate();
            return new RecurrenceDailyRepeatDaysSettingsSnapshot(this);
        }

        /// <summary>
        /// Each out overload returns the same validated snapshot, typed for callers that hold these
        /// settings through the specific, daily or general interface.
        /// </summary>
        public void ToImmutable(out IRecurrenceDailyRepeatDaysSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public void ToImmutable(out IRecurrenceDailySettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public override void ToImmutable(out IRecurrenceSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        #endregion

        #region Equal

        /// <summary>
        /// For any other type, obj as the interface yields null, so the typed Equals returns false
        /// instead of throwing.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceDailyRepeatDaysSettings);

        public bool Equals(IRecurrenceDailyRepeatDaysSettings obj)
        {
            // Only ObjectId is compared. Two objects with the same id but DayCount 2 and 5 are
            // equal, as is any other class implementing the interface with that id.
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Hashes only ObjectId, matching Equals, so editing DayCount leaves the hash unchanged
            // while the object sits in a hash set or dictionary key.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // With DayCount 3 this yields IRecurrenceDailyRepeatDaysSettings[ObjectId=<the
            // id>,DayCount=3].
            return "IRecurrenceDailyRepeatDaysSettings[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(DayCount)}={DayCount}" +
                   "]";
        }

        #endregion
    }
}
