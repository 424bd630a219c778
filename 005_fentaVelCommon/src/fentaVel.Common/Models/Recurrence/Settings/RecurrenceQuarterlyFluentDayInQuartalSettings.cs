/*
 * Mutable quarterly settings that choose a run by a fluent pattern: a month within the quartal, a
 * weekday, and which occurrence of that weekday in the month is meant. A new object fills all four
 * properties from default-value classes, and the second constructor copies them from a snapshot.
 * The setters store values without any checks. Validate delegates to
 * RecurrenceQuarterlyFluentDayInQuartalSettingsValidator, and ToImmutable calls it before copying
 * the four values into a RecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot. Equality and
 * hashing follow ObjectId only.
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
    /// The settings of a quarterly recurrence on a fluent day of the quartal, defined by <see cref="ERecurrenceQuarterlySettings.FluentDayInQuartal"/>.
    /// </summary>
    public sealed class RecurrenceQuarterlyFluentDayInQuartalSettings : BaseRecurrenceSettings, IRecurrenceQuarterlyFluentDayInQuartalSettings
    {
        /// <summary>
        /// QuartalCount uses the shared quarterly default, and the other three properties use the
        /// defaults of this fluent variant.
        /// </summary>
        internal RecurrenceQuarterlyFluentDayInQuartalSettings(Guid objectId)
            : base(objectId)
        {
            QuartalCount = RecurrenceQuarterlySettingsDefaultValues.QuartalCount;
            FluentMonthInQuartal = RecurrenceQuarterlyFluentDayInQuartalSettingsDefaultValues.FluentMonthInQuartal;
            Day = RecurrenceQuarterlyFluentDayInQuartalSettingsDefaultValues.Day;
            DayInMonthFluentRepeat = RecurrenceQuarterlyFluentDayInQuartalSettingsDefaultValues.DayInMonthFlueatRepeat;
        }

        /// <summary>
        /// All four values come from the snapshot.
        /// RecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot.ToMutableObject uses this path.
        /// </summary>
        internal RecurrenceQuarterlyFluentDayInQuartalSettings(IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot snapshot)
            : base(snapshot)
        {
            QuartalCount = snapshot.QuartalCount;
            FluentMonthInQuartal = snapshot.FluentMonthInQuartal;
            Day = snapshot.Day;
            DayInMonthFluentRepeat = snapshot.DayInMonthFluentRepeat;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Quarterly;

        public ERecurrenceQuarterlySettings SettingsType => ERecurrenceQuarterlySettings.FluentDayInQuartal;

        /// <summary>
        /// Stored as given, with no range check until validation.
        /// </summary>
        public int QuartalCount { get; set; }

        /// <summary>
        /// Selects the month inside the quartal; the setter places no limit on which enum value is
        /// assigned.
        /// </summary>
        public EMonthInQuartal FluentMonthInQuartal { get; set; }

        public EDayOfWeek Day { get; set; }

        /// <summary>
        /// Together with Day this picks the occurrence, for example a given weekday of the chosen
        /// month.
        /// </summary>
        public EDayInMonthFluentRepeat DayInMonthFluentRepeat { get; set; }

        #region Validator

        public override void Validate()
        {
            // The rules for how the four properties combine are all in the validator; this method
            // only passes the object on.
            RecurrenceQuarterlyFluentDayInQuartalSettingsValidator.Validate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot ToImmutable()
        {
            // If validation throws, no snapshot is created from values that might be inconsistent.
            Validate();
            return new RecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot(this);
        }

        public void ToImmutable(out IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public void ToImmutable(out IRecurrenceQuarterlySettingsSnapshot immutable)
        {
            // Lets callers holding the quarterly snapshot interface get the result, still through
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
        /// A non-null object that lacks this interface becomes null through 'as' and compares
        /// unequal.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceQuarterlyFluentDayInQuartalSettings);

        public bool Equals(IRecurrenceQuarterlyFluentDayInQuartalSettings obj)
        {
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Independent of the four settable properties, so editing them does not move the
            // object inside a hash-based collection.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // Lists ObjectId, QuartalCount, FluentMonthInQuartal, Day and DayInMonthFluentRepeat
            // in that order inside "IRecurrenceQuarterlyFluentDayInQuartalSettings[...]",
            // separated by commas.
            return "IRecurrenceQuarterlyFluentDayInQuartalSettings[" +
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
