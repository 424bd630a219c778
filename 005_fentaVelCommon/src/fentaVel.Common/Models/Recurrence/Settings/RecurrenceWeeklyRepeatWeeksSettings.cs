/*
 * Mutable weekly settings that repeat on a set of weekdays every WeekCount weeks. The weekdays
 * live in a private list that callers change only through Add and RemoveAllDays, and Days exposes
 * a read-only view of that list. A new object starts with the default WeekCount and no days.
 * ToImmutable calls Validate, which passes the object to
 * RecurrenceWeeklyRepeatWeeksSettingsValidator, and then builds a
 * RecurrenceWeeklyRepeatWeeksSettingsSnapshot that copies the days. Equality and hashing use
 * ObjectId only, so adding or removing days does not change equality.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Recurrence.DefaultValues;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;
using fentaVel.Common.Models.Recurrence.Validators;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// The settings of a weekly recurrence on days of the week every n weeks, defined by <see cref="ERecurrenceWeeklySettings.RepeatWeeks"/>.
    /// </summary>
    public sealed class RecurrenceWeeklyRepeatWeeksSettings : BaseRecurrenceSettings, IRecurrenceWeeklyRepeatWeeksSettings
    {
        /// <summary>
        /// Owned by this object; each instance gets its own list, and neither Add overload checks
        /// for duplicates.
        /// </summary>
        private readonly List<EDayOfWeek> _days = new List<EDayOfWeek>();

        /// <summary>
        /// Only WeekCount gets a default; _days starts empty.
        /// </summary>
        internal RecurrenceWeeklyRepeatWeeksSettings(Guid objectId)
            : base(objectId)
        {
            WeekCount = RecurrenceWeeklySettingsDefaultValues.WeekCount;
        }

        internal RecurrenceWeeklyRepeatWeeksSettings(IRecurrenceWeeklyRepeatWeeksSettingsSnapshot snapshot)
            : base(snapshot)
        {
            WeekCount = snapshot.WeekCount;
            // The snapshot's days are copied element by element into this object's own list, so
            // edits here cannot reach the snapshot.
            _days.AddRange(snapshot.Days);
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Weekly;

        public ERecurrenceWeeklySettings SettingsType => ERecurrenceWeeklySettings.RepeatWeeks;

        public int WeekCount { get; set; }

        /// <summary>
        /// AsReadOnly returns a wrapper over _days rather than a copy, so a reference taken earlier
        /// shows later Add or RemoveAllDays calls.
        /// </summary>
        public ReadOnlyCollection<EDayOfWeek> Days => _days.AsReadOnly();

        /// <summary>
        /// List.AddRange throws on a null argument. Given Monday and Friday while Monday is already
        /// present, the list ends up holding Monday three times.
        /// </summary>
        public void Add(IList<EDayOfWeek> days)
        {
            _days.AddRange(days);
        }

        public void Add(EDayOfWeek day)
        {
            _days.Add(day);
        }

        public void RemoveAllDays()
        {
            // After this, Days is empty until Add is called again. Whether an empty set is
            // accepted is decided by the validator at ToImmutable time.
            _days.Clear();
        }

        #region Validator

        public override void Validate()
        {
            RecurrenceWeeklyRepeatWeeksSettingsValidator.Validate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceWeeklyRepeatWeeksSettingsSnapshot ToImmutable()
        {
            // Validation runs before the snapshot copies the days, so a throwing validator leaves
            // no snapshot behind.
            Validate();
            return new RecurrenceWeeklyRepeatWeeksSettingsSnapshot(this);
        }

        public void ToImmutable(out IRecurrenceWeeklyRepeatWeeksSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public void ToImmutable(out IRecurrenceWeeklySettingsSnapshot immutable)
        {
            // Lets callers holding the weekly snapshot interface get the result, still through
            // validation.
            immutable = ToImmutable();
        }

        public override void ToImmutable(out IRecurrenceSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        #endregion

        #region Equal

        /// <summary>
        /// A non-null object that lacks the interface becomes null through 'as' and compares
        /// unequal.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceWeeklyRepeatWeeksSettings);

        public bool Equals(IRecurrenceWeeklyRepeatWeeksSettings obj)
        {
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Does not depend on Days or WeekCount, so editing them leaves the hash unchanged.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // string.Join puts a "|" between day names, so two days render as
            // "Days=<first>|<second>" and an empty list as "Days=".
            return "IRecurrenceWeeklyRepeatWeeksSettings[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(WeekCount)}={WeekCount}" +
                   $",{nameof(Days)}={string.Join("|", Days)}" +
                   "]";
        }

        #endregion
    }
}
