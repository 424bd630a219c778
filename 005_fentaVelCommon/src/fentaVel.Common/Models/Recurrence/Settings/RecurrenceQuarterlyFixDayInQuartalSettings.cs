/*
 * Mutable quarterly settings that place a run on a fixed day number inside the quartal, repeated
 * according to QuartalCount. A new object takes both values from default-value classes, while the
 * snapshot constructor copies them from an existing snapshot. The setters accept any int and check
 * nothing. Validate hands the object to RecurrenceQuarterlyFixDayInQuartalSettingsValidator, and
 * ToImmutable calls Validate before it copies both values into a
 * RecurrenceQuarterlyFixDayInQuartalSettingsSnapshot. Equality and hashing follow ObjectId only,
 * so editing the two numbers never changes how the object compares or hashes.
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
    /// The settings of a quarterly recurrence on a fix day of the quartal, defined by <see cref="ERecurrenceQuarterlySettings.FixDayInQuartal"/>.
    /// </summary>
    public sealed class RecurrenceQuarterlyFixDayInQuartalSettings : BaseRecurrenceSettings, IRecurrenceQuarterlyFixDayInQuartalSettings
    {
        /// <summary>
        /// QuartalCount comes from the defaults shared by quarterly settings, and DayInQuartal from
        /// the defaults of this fixed-day variant.
        /// </summary>
        internal RecurrenceQuarterlyFixDayInQuartalSettings(Guid objectId)
            : base(objectId)
        {
            QuartalCount = RecurrenceQuarterlySettingsDefaultValues.QuartalCount;
            DayInQuartal = RecurrenceQuarterlyFixDayInQuartalSettingsDefaultValues.DayInQuartal;
        }

        /// <summary>
        /// Copies both values back from a snapshot.
        /// RecurrenceQuarterlyFixDayInQuartalSettingsSnapshot.ToMutableObject uses this path.
        /// </summary>
        internal RecurrenceQuarterlyFixDayInQuartalSettings(IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot snapshot)
            : base(snapshot)
        {
            QuartalCount = snapshot.QuartalCount;
            DayInQuartal = snapshot.DayInQuartal;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Quarterly;

        public ERecurrenceQuarterlySettings SettingsType => ERecurrenceQuarterlySettings.FixDayInQuartal;

        /// <summary>
        /// The setter does no range check; the value is only examined when Validate or ToImmutable
        /// passes the object to the validator.
        /// </summary>
        public int QuartalCount { get; set; }

        /// <summary>
        /// Also unchecked on assignment, so an out-of-range day stays in place until validation
        /// runs.
        /// </summary>
        public int DayInQuartal { get; set; }

        #region Validator

        public override void Validate()
        {
            RecurrenceQuarterlyFixDayInQuartalSettingsValidator.Validate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot ToImmutable()
        {
            // If the validator throws, no snapshot exists that holds the unchecked values.
            Validate();
            return new RecurrenceQuarterlyFixDayInQuartalSettingsSnapshot(this);
        }

        public void ToImmutable(out IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public void ToImmutable(out IRecurrenceQuarterlySettingsSnapshot immutable)
        {
            // Lets callers that hold the quarterly snapshot interface receive the result, still
            // through validation.
            immutable = ToImmutable();
        }

        public override void ToImmutable(out IRecurrenceSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        #endregion

        #region Equal

        /// <summary>
        /// Any non-null object that does not implement this interface becomes null through 'as' and
        /// compares unequal.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceQuarterlyFixDayInQuartalSettings);

        public bool Equals(IRecurrenceQuarterlyFixDayInQuartalSettings obj)
        {
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Stays the same while QuartalCount and DayInQuartal change, so a set or dictionary
            // that holds this object still finds it after edits.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // With QuartalCount 1 and DayInQuartal 15 the result is
            // "IRecurrenceQuarterlyFixDayInQuartalSettings[ObjectId=<guid>,QuartalCount=1,DayInQuartal=15]".
            return "IRecurrenceQuarterlyFixDayInQuartalSettings[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(QuartalCount)}={QuartalCount}" +
                   $",{nameof(DayInQuartal)}={DayInQuartal}" +
                   "]";
        }

        #endregion
    }
}
