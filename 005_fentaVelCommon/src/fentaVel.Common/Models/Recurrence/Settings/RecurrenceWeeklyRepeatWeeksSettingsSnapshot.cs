/*
 * Read-only copy of the weekly repeat-weeks settings. The internal constructor, which
 * RecurrenceWeeklyRepeatWeeksSettings.ToImmutable calls after validation, takes WeekCount and
 * copies the weekday list into a new collection. Later Add or RemoveAllDays calls on the source
 * therefore do not reach this snapshot. ToMutableObject builds a new editable object whose list is
 * filled from these days. The out-parameter overloads serve callers typed against the weekly or
 * general interfaces, and equality uses ObjectId only.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceWeeklyRepeatWeeksSettings"/>.
    /// </summary>
    public sealed class RecurrenceWeeklyRepeatWeeksSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceWeeklyRepeatWeeksSettingsSnapshot
    {
        internal RecurrenceWeeklyRepeatWeeksSettingsSnapshot(IRecurrenceWeeklyRepeatWeeksSettings obj)
            : base(obj)
        {
            WeekCount = obj.WeekCount;
            // ToList makes a separate list, and the collection wraps that copy rather than the
            // source's live view. Without the copy, this snapshot would change whenever the
            // mutable object's days changed.
            Days = new ReadOnlyCollection<EDayOfWeek>(obj.Days.ToList());
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Weekly;

        public ERecurrenceWeeklySettings SettingsType => ERecurrenceWeeklySettings.RepeatWeeks;

        public int WeekCount { get; }

        public ReadOnlyCollection<EDayOfWeek> Days { get; }

        public IRecurrenceWeeklyRepeatWeeksSettings ToMutableObject()
        {
            // Each call produces a mutable object with its own day list, filled from this
            // snapshot's days.
            return new RecurrenceWeeklyRepeatWeeksSettings(this);
        }

        public void ToMutableObject(out IRecurrenceWeeklyRepeatWeeksSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public void ToMutableObject(out IRecurrenceWeeklySettings mutableObject)
        {
            // Lets code typed against the weekly settings interface get the copy without a cast.
            mutableObject = ToMutableObject();
        }

        public override void ToMutableObject(out IRecurrenceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        #region Equal

        /// <summary>
        /// A non-null argument that does not implement the snapshot interface yields false.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceWeeklyRepeatWeeksSettingsSnapshot);

        public bool Equals(IRecurrenceWeeklyRepeatWeeksSettingsSnapshot obj)
        {
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Uses ObjectId alone and ignores WeekCount and Days, matching Equals.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // With WeekCount 2 and three days the text reads
            // "...,WeekCount=2,Days=<d1>|<d2>|<d3>]"; with no days it ends in "Days=]".
            return "IRecurrenceWeeklyRepeatWeeksSettingsSnapshot[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(WeekCount)}={WeekCount}" +
                   $",{nameof(Days)}={string.Join("|", Days)}" +
                   "]";
        }

        #endregion
    }
}
