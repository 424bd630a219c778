/*
 * Holds a fixed copy of yearly fixed-day recurrence settings. The mutable settings' ToImmutable
 * validates and then builds it, and ToMutableObject turns it back into a new editable instance
 * holding the same values. Equality and hash code use ObjectId only, the same rule the mutable
 * class follows.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceYearlyFixDayInYearSettings"/>.
    /// </summary>
    public sealed class RecurrenceYearlyFixDayInYearSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceYearlyFixDayInYearSettingsSnapshot
    {
        /// <summary>
        /// The values are read once here and the properties have no setters, so later edits to the
        /// source object never reach this snapshot.
        /// </summary>
        internal RecurrenceYearlyFixDayInYearSettingsSnapshot(IRecurrenceYearlyFixDayInYearSettings obj)
            : base(obj)
        {
            YearCount = obj.YearCount;
            MonthOfYear = obj.MonthOfYear;
            DayInMonth = obj.DayInMonth;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Yearly;

        public ERecurrenceYearlySettings SettingsType => ERecurrenceYearlySettings.FixDayInYear;

        public int YearCount { get; }

        public EMonthOfYear MonthOfYear { get; }

        public int DayInMonth { get; }

        public IRecurrenceYearlyFixDayInYearSettings ToMutableObject()
        {
            // Each call returns a fresh mutable object; editing it leaves this snapshot unchanged,
            // and ToImmutable must be called again to get the edits in fixed form.
            return new RecurrenceYearlyFixDayInYearSettings(this);
        }

        public void ToMutableObject(out IRecurrenceYearlyFixDayInYearSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public void ToMutableObject(out IRecurrenceYearlySettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public override void ToMutableObject(out IRecurrenceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        #region Equal

        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceYearlyFixDayInYearSettingsSnapshot);

        public bool Equals(IRecurrenceYearlyFixDayInYearSettingsSnapshot obj)
        {
            // Only ObjectId decides equality, so a snapshot taken before an edit and one taken
            // after it compare equal.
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
            return "IRecurrenceYearlyFixDayInYearSettingsSnapshot[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(YearCount)}={YearCount}" +
                   $",{nameof(MonthOfYear)}={MonthOfYear}" +
                   $",{nameof(DayInMonth)}={DayInMonth}" +
                   "]";
        }

        #endregion
    }
}
