/*
 * Holds the editable settings of a yearly recurrence that falls on a fixed month and day of the
 * month, repeating every YearCount years. An instance starts either from default values for a new
 * object id or as a copy of a snapshot's values. ToImmutable runs the validator and then copies
 * the current values into a RecurrenceYearlyFixDayInYearSettingsSnapshot, and that snapshot's
 * ToMutableObject copies them back. Equality and hash code depend on ObjectId alone, so the same
 * settings before and after editing stay equal.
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
    /// The settings of a yearly recurrence on a fix day of the year, defined by <see cref="ERecurrenceYearlySettings.FixDayInYear"/>.
    /// </summary>
    public sealed class RecurrenceYearlyFixDayInYearSettings : BaseRecurrenceSettings, IRecurrenceYearlyFixDayInYearSettings
    {
        /// <summary>
        /// YearCount takes the default shared by the yearly settings classes, while month and day
        /// take defaults kept for this settings type.
        /// </summary>
        internal RecurrenceYearlyFixDayInYearSettings(Guid objectId)
            : base(objectId)
        {
            YearCount = RecurrenceYearlySettingsDefaultValues.YearCount;
            MonthOfYear = RecurrenceYearlyFixDayInYearSettingsDefaultValues.MonthOfYear;
            DayInMonth = RecurrenceYearlyFixDayInYearSettingsDefaultValues.DayInMonth;
        }

        internal RecurrenceYearlyFixDayInYearSettings(IRecurrenceYearlyFixDayInYearSettingsSnapshot snapshot)
            : base(snapshot)
        {
            YearCount = snapshot.YearCount;
            MonthOfYear = snapshot.MonthOfYear;
            DayInMonth = snapshot.DayInMonth;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Yearly;

        public ERecurrenceYearlySettings SettingsType => ERecurrenceYearlySettings.FixDayInYear;

        public int YearCount { get; set; }

        public EMonthOfYear MonthOfYear { get; set; }

        /// <summary>
        /// The setter takes any int, such as 0, or 31 while a 30-day month is set; any check
        /// happens only in Validate.
        /// </summary>
        public int DayInMonth { get; set; }

        #region Validator

        public override void Validate()
        {
            RecurrenceYearlyFixDayInYearSettingsValidator.Validate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceYearlyFixDayInYearSettingsSnapshot ToImmutable()
        {
            // Validating first means a snapshot is built only from values that passed the
            // validator; anything the validator raises stops the conversion and no snapshot is
            // returned.
            Validate();
            return new RecurrenceYearlyFixDayInYearSettingsSnapshot(this);
        }

        public void ToImmutable(out IRecurrenceYearlyFixDayInYearSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public void ToImmutable(out IRecurrenceYearlySettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public override void ToImmutable(out IRecurrenceSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        #endregion

        #region Equal

        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceYearlyFixDayInYearSettings);

        public bool Equals(IRecurrenceYearlyFixDayInYearSettings obj)
        {
            // Only ObjectId is compared, so two instances with the same id but different
            // MonthOfYear or DayInMonth count as equal.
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
            return "IRecurrenceYearlyFixDayInYearSettings[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(YearCount)}={YearCount}" +
                   $",{nameof(MonthOfYear)}={MonthOfYear}" +
                   $",{nameof(DayInMonth)}={DayInMonth}" +
                   "]";
        }

        #endregion
    }
}
