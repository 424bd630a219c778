/*
 * Holds the editable settings of a monthly recurrence on a fixed day of the month: every
 * MonthCount months, on day DayOfMonth. A new object takes MonthCount from the default shared by
 * the monthly settings types and DayOfMonth from this type's own defaults. A snapshot-based object
 * copies both values instead. ToImmutable validates and then builds a
 * RecurrenceMonthlyFixDayInMonthSettingsSnapshot, which the out overloads return under the
 * specific, monthly or general interface. Equality and hashing use ObjectId only.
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
    /// The settings of a monthly recurrence on a fix day of the month, defined by <see cref="ERecurrenceMonthlySettings.FixDayInMonth"/>.
    /// </summary>
    public sealed class RecurrenceMonthlyFixDayInMonthSettings : BaseRecurrenceSettings, IRecurrenceMonthlyFixDayInMonthSettings
    {
        internal RecurrenceMonthlyFixDayInMonthSettings(Guid objectId)
            : base(objectId)
        {
            // MonthCount comes from the default class that the fluent monthly settings also use,
            // while DayOfMonth comes from this type's own defaults.
            MonthCount = RecurrenceMonthlySettingsDefaultValues.MonthCount;
            DayOfMonth = RecurrenceMonthlyFixDayInMonthSettingsDefaultValues.DayOfMonth;
        }

        internal RecurrenceMonthlyFixDayInMonthSettings(IRecurrenceMonthlyFixDayInMonthSettingsSnapshot snapshot)
            : base(snapshot)
        {
            // Both values are copied, so later edits here leave the read-only snapshot untouched.
            MonthCount = snapshot.MonthCount;
            DayOfMonth = snapshot.DayOfMonth;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Monthly;

        public ERecurrenceMonthlySettings SettingsType => ERecurrenceMonthlySettings.FixDayInMonth;

        /// <summary>
        /// Stored without any check. Zero, negative or oversized values are rejected, if at all,
        /// only by the validator run in Validate or ToImmutable.
        /// </summary>
        public int MonthCount { get; set; }

        /// <summary>
        /// Also unchecked on assignment, so a value such as 0 or 40 stays stored until validation
        /// runs.
        /// </summary>
        public int DayOfMonth { get; set; }

        #region Validator

        public override void Validate()
        {
            RecurrenceMonthlyFixDayInMonthSettingsValidator.Validate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceMonthlyFixDayInMonthSettingsSnapshot ToImmutable()
        {
            // Validate runs before the snapshot constructor. If it throws, no snapshot is built
            // from the invalid pair of values.
            Validate();
            return new RecurrenceMonthlyFixDayInMonthSettingsSnapshot(this);
        }

        /// <summary>
        /// Each out overload returns the same validated snapshot, typed at the specific, monthly or
        /// general level.
        /// </summary>
        public void ToImmutable(out IRecurrenceMonthlyFixDayInMonthSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public void ToImmutable(out IRecurrenceMonthlySettingsSnapshot immutable)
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
        /// For a non-matching type, as yields null, so the typed Equals returns false.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceMonthlyFixDayInMonthSettings);

        public bool Equals(IRecurrenceMonthlyFixDayInMonthSettings obj)
        {
            // Only ObjectId is compared. Objects with the same id but DayOfMonth 1 and 15 are
            // equal.
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Hashes only ObjectId, so editing MonthCount or DayOfMonth keeps the hash stable
            // inside hash-based collections.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // With MonthCount 2 and DayOfMonth 15 this yields
            // IRecurrenceMonthlyFixDayInMonthSettings[ObjectId=<the
            // id>,MonthCount=2,DayOfMonth=15].
            return "IRecurrenceMonthlyFixDayInMonthSettings[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(MonthCount)}={MonthCount}" +
                   $",{nameof(DayOfMonth)}={DayOfMonth}" +
                   "]";
        }

        #endregion
    }
}
