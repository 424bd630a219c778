/*
 * Holds the editable settings of a yearly recurrence set by a month, a day of the week and a
 * DayInMonthFluentRepeat value, repeating every YearCount years. It starts from defaults for a new
 * object id or copies a snapshot's values. ToImmutable runs
 * RecurrenceYearlyFluentDayInYearSettingsValidator and then copies the values into a
 * RecurrenceYearlyFluentDayInYearSettingsSnapshot. Equality and hash code use ObjectId only.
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
    /// The settings of a yearly recurrence on a fluent day of the year, defined by <see cref="ERecurrenceYearlySettings.FluentDayInYear"/>.
    /// </summary>
    public sealed class RecurrenceYearlyFluentDayInYearSettings : BaseRecurrenceSettings, IRecurrenceYearlyFluentDayInYearSettings
    {
        /// <summary>
        /// YearCount comes from the defaults shared by the yearly settings classes; the other three
        /// values come from the defaults for this settings type.
        /// </summary>
        internal RecurrenceYearlyFluentDayInYearSettings(Guid objectId)
            : base(objectId)
        {
            YearCount = RecurrenceYearlySettingsDefaultValues.YearCount;
            MonthOfYear = RecurrenceYearlyFluentDayInYearSettingsDefaultValues.MonthOfYear;
            Day = RecurrenceYearlyFluentDayInYearSettingsDefaultValues.Day;
            DayInMonthFluentRepeat = RecurrenceYearlyFluentDayInYearSettingsDefaultValues.DayInMonthFlueatRepeat;
        }

        internal RecurrenceYearlyFluentDayInYearSettings(IRecurrenceYearlyFluentDayInYearSettingsSnapshot snapshot)
            : base(snapshot)
        {
            YearCount = snapshot.YearCount;
            MonthOfYear = snapshot.MonthOfYear;
            Day = snapshot.Day;
            DayInMonthFluentRepeat = snapshot.DayInMonthFluentRepeat;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Yearly;

        public ERecurrenceYearlySettings SettingsType => ERecurrenceYearlySettings.FluentDayInYear;

        public int YearCount { get; set; }

        public EMonthOfYear MonthOfYear { get; set; }

        public EDayOfWeek Day { get; set; }

        public EDayInMonthFluentRepeat DayInMonthFluentRepeat { get; set; }

        #region Validator

        public override void Validate()
        {
            RecurrenceYearlyFluentDayInYearSettingsValidator.Validate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceYearlyFluentDayInYearSettingsSnapshot ToImmutable()
        {
            // The validator runs before the copy, so a snapshot is built only from values that
            // passed it; whatever it raises ends the call without a snapshot.
            Validate();
            return new RecurrenceYearlyFluentDayInYearSettingsSnapshot(this);
        }

        public void ToImmutable(out IRecurrenceYearlySettingsSnapshot immutable)
        {
            // The more general out overloads let code that works on yearly or on all recurrence
            // settings get this snapshot; each call validates again.
            immutable = ToImmutable();
        }

        public override void ToImmutable(out IRecurrenceSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        #endregion

        #region Equal

        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceYearlyFluentDayInYearSettings);

        public bool Equals(IRecurrenceYearlyFluentDayInYearSettings obj)
        {
            // Only ObjectId is compared; two settings with the same id but a different Day or
            // MonthOfYear are equal.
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
            // Writes every settings value after the ObjectId, e.g.
            // IRecurrenceYearlyFluentDayInYearSettings[ObjectId=…,YearCount=2,MonthOfYear=…,Day=…,DayInMonthFluentRepeat=…].
            return "IRecurrenceYearlyFluentDayInYearSettings[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(YearCount)}={YearCount}" +
                   $",{nameof(MonthOfYear)}={MonthOfYear}" +
                   $",{nameof(Day)}={Day}" +
                   $",{nameof(DayInMonthFluentRepeat)}={DayInMonthFluentRepeat}" +
                   "]";
        }

        #endregion
    }
}
