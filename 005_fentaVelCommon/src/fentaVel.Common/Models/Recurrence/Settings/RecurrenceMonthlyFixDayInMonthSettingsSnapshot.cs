/*
 * Holds a read-only copy of fixed-day monthly settings, copying MonthCount and DayOfMonth once
 * from the editable object it is built from. ToMutableObject creates a new editable
 * RecurrenceMonthlyFixDayInMonthSettings carrying both values. The out overloads return that
 * object typed at the specific, monthly or general level. Equality and hashing use ObjectId alone.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceMonthlyFixDayInMonthSettings"/>.
    /// </summary>
    public sealed class RecurrenceMonthlyFixDayInMonthSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceMonthlyFixDayInMonthSettingsSnapshot
    {
        /// <summary>
        /// Internal, so snapshots come from inside this assembly, as from the editable type's
        /// ToImmutable after validation. This constructor checks nothing itself.
        /// </summary>
        internal RecurrenceMonthlyFixDayInMonthSettingsSnapshot(IRecurrenceMonthlyFixDayInMonthSettings obj)
            : base(obj)
        {
            MonthCount = obj.MonthCount;
            DayOfMonth = obj.DayOfMonth;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Monthly;

        public ERecurrenceMonthlySettings SettingsType => ERecurrenceMonthlySettings.FixDayInMonth;

        /// <summary>
        /// Get-only values set once in the constructor, so changes to the source object after the
        /// copy do not appear here.
        /// </summary>
        public int MonthCount { get; }

        public int DayOfMonth { get; }

        public IRecurrenceMonthlyFixDayInMonthSettings ToMutableObject()
        {
            // Each call returns a separate editable object, and no validation runs on this path.
            return new RecurrenceMonthlyFixDayInMonthSettings(this);
        }

        /// <summary>
        /// The overloads differ only in the out parameter type and all return the same new object.
        /// </summary>
        public void ToMutableObject(out IRecurrenceMonthlyFixDayInMonthSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public void ToMutableObject(out IRecurrenceMonthlySettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public override void ToMutableObject(out IRecurrenceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        #region Equal

        /// <summary>
        /// A non-matching type becomes null through as, so the result is false.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceMonthlyFixDayInMonthSettingsSnapshot);

        public bool Equals(IRecurrenceMonthlyFixDayInMonthSettingsSnapshot obj)
        {
            // Compares ObjectId only. Snapshots with MonthCount 1 and 3 but the same id are equal.
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Hashes the same single field as Equals, keeping equal snapshots in one bucket.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // With MonthCount 2 and DayOfMonth 15 this yields
            // IRecurrenceMonthlyFixDayInMonthSettingsSnapshot[ObjectId=<the
            // id>,MonthCount=2,DayOfMonth=15].
            return "IRecurrenceMonthlyFixDayInMonthSettingsSnapshot[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(MonthCount)}={MonthCount}" +
                   $",{nameof(DayOfMonth)}={DayOfMonth}" +
                   "]";
        }

        #endregion
    }
}
