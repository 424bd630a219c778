/*
 * Holds a read-only copy of monthly settings that repeat on a fluent day of the month. The
 * internal constructor copies MonthCount, FluentRepeat and Day from a mutable settings object
 * once, and the get-only properties never change after that. ToMutableObject builds a new
 * RecurrenceMonthlyFluentDayInMonthSettings from this snapshot. Its out-parameter overloads give
 * the same result to callers that hold only the monthly or general settings interface. Equality
 * and hashing depend on ObjectId alone, so two snapshots with the same ObjectId but different
 * field values compare equal.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceMonthlyFluentDayInMonthSettings"/>.
    /// </summary>
    public sealed class RecurrenceMonthlyFluentDayInMonthSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot
    {
        /// <summary>
        /// The source object goes to the base constructor first, and then its three fields are read
        /// into get-only properties. Later edits to the source therefore do not show up here.
        /// </summary>
        internal RecurrenceMonthlyFluentDayInMonthSettingsSnapshot(IRecurrenceMonthlyFluentDayInMonthSettings obj)
            : base(obj)
        {
            MonthCount = obj.MonthCount;
            FluentRepeat = obj.FluentRepeat;
            Day = obj.Day;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Monthly;

        public ERecurrenceMonthlySettings SettingsType => ERecurrenceMonthlySettings.FluentDayInMonth;

        public int MonthCount { get; }

        public EDayInMonthFluentRepeat FluentRepeat { get; }

        public EDayOfWeek Day { get; }

        public IRecurrenceMonthlyFluentDayInMonthSettings ToMutableObject()
        {
            // Each call creates a separate mutable object, so edits made to it cannot reach this
            // snapshot.
            return new RecurrenceMonthlyFluentDayInMonthSettings(this);
        }

        public void ToMutableObject(out IRecurrenceMonthlyFluentDayInMonthSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public void ToMutableObject(out IRecurrenceMonthlySettings mutableObject)
        {
            // Lets code typed against the monthly settings interface get the mutable copy without
            // a cast.
            mutableObject = ToMutableObject();
        }

        public override void ToMutableObject(out IRecurrenceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        #region Equal

        /// <summary>
        /// A non-null object that does not implement the snapshot interface turns into null through
        /// 'as', so the typed overload returns false for it.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot);

        public bool Equals(IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot obj)
        {
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        /// <summary>
        /// For a MonthCount of 2 the text reads
        /// "IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot[ObjectId=&lt;guid&gt;,MonthCount=2,FluentRepeat=&lt;value&gt;,Day=&lt;value&gt;]".
        /// </summary>
        public override string ToString()
        {
            return "IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(MonthCount)}={MonthCount}" +
                   $",{nameof(FluentRepeat)}={FluentRepeat}" +
                   $",{nameof(Day)}={Day}" +
                   "]";
        }

        #endregion
    }
}
