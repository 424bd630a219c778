/*
 * Read-only copy of the fluent quarterly settings. It takes QuartalCount, FluentMonthInQuartal,
 * Day and DayInMonthFluentRepeat once, in an internal constructor that
 * RecurrenceQuarterlyFluentDayInQuartalSettings.ToImmutable calls after validation.
 * ToMutableObject builds a new editable object from those four values, and the out-parameter
 * overloads route to it for callers typed against the quarterly or general interfaces. Equality
 * and hashing look only at ObjectId.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceQuarterlyFluentDayInQuartalSettings"/>.
    /// </summary>
    public sealed class RecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot
    {
        /// <summary>
        /// Each value is copied into a get-only property, so the snapshot stays fixed even if the
        /// source is edited later.
        /// </summary>
        internal RecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot(IRecurrenceQuarterlyFluentDayInQuartalSettings obj)
            : base(obj)
        {
            QuartalCount = obj.QuartalCount;
            FluentMonthInQuartal = obj.FluentMonthInQuartal;
            Day = obj.Day;
            DayInMonthFluentRepeat = obj.DayInMonthFluentRepeat;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Quarterly;

        public ERecurrenceQuarterlySettings SettingsType => ERecurrenceQuarterlySettings.FluentDayInQuartal;

        public int QuartalCount { get; }

        public EMonthInQuartal FluentMonthInQuartal { get; }

        public EDayOfWeek Day { get; }

        public EDayInMonthFluentRepeat DayInMonthFluentRepeat { get; }

        public IRecurrenceQuarterlyFluentDayInQuartalSettings ToMutableObject()
        {
            // Returns a new mutable object per call, carrying all four values of this snapshot.
            return new RecurrenceQuarterlyFluentDayInQuartalSettings(this);
        }

        public void ToMutableObject(out IRecurrenceQuarterlyFluentDayInQuartalSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public void ToMutableObject(out IRecurrenceQuarterlySettings mutableObject)
        {
            // Serves code that holds the quarterly settings interface, without a cast.
            mutableObject = ToMutableObject();
        }

        public override void ToMutableObject(out IRecurrenceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        #region Equal

        /// <summary>
        /// A non-null object of another type becomes null through 'as', so the result is false.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot);

        public bool Equals(IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot obj)
        {
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Uses ObjectId alone, which keeps it consistent with Equals.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // The string shows ObjectId, then the four captured values, in the same order as in
            // the mutable type's ToString.
            return "IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(QuartalCount)}={QuartalCount}" +
                   $",{nameof(FluentMonthInQuartal)}={FluentMonthInQuartal}" +
                   $",{nameof(Day)}={Day}" +
                   $",{nameof(DayInMonthFluentRepeat)}={DayInMonthFluentRepeat}" +
                   "]";
        }

        #endregion
    }
}
