/*
 * Holds a fixed copy of yearly settings set by month, day of week and DayInMonthFluentRepeat. The
 * mutable settings build it in ToImmutable after validating, and ToMutableObject hands back a new
 * editable copy. Equality and hash code use ObjectId only.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceYearlyFluentDayInYearSettings"/>.
    /// </summary>
    public sealed class RecurrenceYearlyFluentDayInYearSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceYearlyFluentDayInYearSettingsSnapshot
    {
        /// <summary>
        /// The values are copied once here and the properties are get-only, so the snapshot keeps
        /// them even if the source object is edited later.
        /// </summary>
        internal RecurrenceYearlyFluentDayInYearSettingsSnapshot(IRecurrenceYearlyFluentDayInYearSettings obj)
            : base(obj)
        {
            YearCount = obj.YearCount;
            MonthOfYear = obj.MonthOfYear;
            Day = obj.Day;
            DayInMonthFluentRepeat = obj.DayInMonthFluentRepeat;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Yearly;

        public ERecurrenceYearlySettings SettingsType => ERecurrenceYearlySettings.FluentDayInYear;

        public int YearCount { get; }

        public EMonthOfYear MonthOfYear { get; }

        public EDayOfWeek Day { get; }

        public EDayInMonthFluentRepeat DayInMonthFluentRepeat { get; }

        public IRecurrenceYearlyFluentDayInYearSettings ToMutableObject()
        {
            // Each call makes a new mutable object from this snapshot's values; edits to it never
            // change this snapshot.
            return new RecurrenceYearlyFluentDayInYearSettings(this);
        }

        public void ToMutableObject(out IRecurrenceYearlySettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        /// <summary>
        /// Lets code that holds only the general snapshot type get an editable object, typed as
        /// IRecurrenceSettings.
        /// </summary>
        public override void ToMutableObject(out IRecurrenceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        #region Equal

        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceYearlyFluentDayInYearSettingsSnapshot);

        public bool Equals(IRecurrenceYearlyFluentDayInYearSettingsSnapshot obj)
        {
            // Snapshots with the same ObjectId are equal whatever their values, so one taken
            // before an edit equals one taken after it.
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
            return "IRecurrenceYearlyFluentDayInYearSettingsSnapshot[" +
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
