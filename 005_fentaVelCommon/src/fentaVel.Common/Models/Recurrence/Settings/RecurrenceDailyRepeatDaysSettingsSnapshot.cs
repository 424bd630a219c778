/*
 * Holds a read-only copy of daily repeat-every-n-days settings. It is created from an editable
 * settings object and copies that object's DayCount once. ToMutableObject turns it back into a new
 * editable RecurrenceDailyRepeatDaysSettings, and the out overloads return that object typed at
 * the specific, daily or general settings level. Equality and hashing use ObjectId alone.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceDailyRepeatDaysSettings"/>.
    /// </summary>
    public sealed class RecurrenceDailyRepeatDaysSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceDailyRepeatDaysSettingsSnapshot
    {
        /// <summary>
        /// Internal, so snapshots are created only inside this assembly, as ToImmutable on the
        /// editable type does after validating. This constructor itself checks nothing.
        /// </summary>
        internal RecurrenceDailyRepeatDaysSettingsSnapshot(IRecurrenceDailyRepeatDaysSettings obj)
            : base(obj)
        {
            DayCount = obj.DayCount;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Daily;

        public ERecurrenceDailySettings SettingsType => ERecurrenceDailySettings.RepeatDays;

        /// <summary>
        /// Get-only and set once in the constructor, so later changes to the source settings object
        /// do not show here.
        /// </summary>
        public int DayCount { get; }

        public IRecurrenceDailyRepeatDaysSettings ToMutableObject()
        {
            // Each call builds a separate editable object, so edits to one copy never affect this
            // snapshot or other copies. No validation runs on this path.
            return new RecurrenceDailyRepeatDaysSettings(this);
        }

        /// <summary>
        /// The three out overloads differ only in how the same new editable object is typed.
        /// </summary>
        public void ToMutableObject(out IRecurrenceDailyRepeatDaysSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public void ToMutableObject(out IRecurrenceDailySettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public override void ToMutableObject(out IRecurrenceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        #region Equal

        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceDailyRepeatDaysSettingsSnapshot);

        public bool Equals(IRecurrenceDailyRepeatDaysSettingsSnapshot obj)
        {
            // Compares ObjectId alone, so two snapshots with the same id but DayCount 1 and 7 are
            // equal.
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Hashing uses the same single field as Equals, which keeps equal snapshots in the
            // same hash bucket.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            return "IRecurrenceDailyRepeatDaysSettingsSnapshot[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(DayCount)}={DayCount}" +
                   "]";
        }

        #endregion
    }
}
