/*
 * Read-only copy of the fixed-day quarterly settings. It captures QuartalCount and DayInQuartal
 * once, in an internal constructor that RecurrenceQuarterlyFixDayInQuartalSettings.ToImmutable
 * calls after validation. ToMutableObject reverses the step and builds a new editable settings
 * object from these two values. The out-parameter overloads serve callers typed against the
 * quarterly or general settings interfaces. Equality and hashing use ObjectId only.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceQuarterlyFixDayInQuartalSettings"/>.
    /// </summary>
    public sealed class RecurrenceQuarterlyFixDayInQuartalSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot
    {
        /// <summary>
        /// Both values are copied into get-only properties, so later edits to the source do not
        /// reach this snapshot.
        /// </summary>
        internal RecurrenceQuarterlyFixDayInQuartalSettingsSnapshot(IRecurrenceQuarterlyFixDayInQuartalSettings obj)
            : base(obj)
        {
            QuartalCount = obj.QuartalCount;
            DayInQuartal = obj.DayInQuartal;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Quarterly;

        public ERecurrenceQuarterlySettings SettingsType => ERecurrenceQuarterlySettings.FixDayInQuartal;

        public int QuartalCount { get; }

        public int DayInQuartal { get; }

        public IRecurrenceQuarterlyFixDayInQuartalSettings ToMutableObject()
        {
            // A new mutable object on each call, holding this snapshot's QuartalCount and
            // DayInQuartal.
            return new RecurrenceQuarterlyFixDayInQuartalSettings(this);
        }

        public void ToMutableObject(out IRecurrenceQuarterlyFixDayInQuartalSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public void ToMutableObject(out IRecurrenceQuarterlySettings mutableObject)
        {
            // Lets code typed against the quarterly settings interface get the copy without a
            // cast.
            mutableObject = ToMutableObject();
        }

        public override void ToMutableObject(out IRecurrenceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        #region Equal

        /// <summary>
        /// A non-null argument without the snapshot interface becomes null through 'as' and yields
        /// false.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot);

        public bool Equals(IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot obj)
        {
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Uses only ObjectId, in line with Equals.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // For QuartalCount 2 and DayInQuartal 30 it reads
            // "IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot[ObjectId=<guid>,QuartalCount=2,DayInQuartal=30]".
            return "IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(QuartalCount)}={QuartalCount}" +
                   $",{nameof(DayInQuartal)}={DayInQuartal}" +
                   "]";
        }

        #endregion
    }
}
