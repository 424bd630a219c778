/*
 * Holds the editable settings of a monthly recurrence on a fluent day of the month, described by
 * MonthCount, a FluentRepeat value and a weekday Day. A new object takes MonthCount from the
 * shared monthly default and the other two values from this type's defaults, while a
 * snapshot-based object copies all three. ToImmutable runs the fluent-day validator and then
 * builds a RecurrenceMonthlyFluentDayInMonthSettingsSnapshot, returned by the out overloads under
 * the specific, monthly or general interface. Equality and hashing use ObjectId only.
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
    /// The settings of a monthly recurrence on a fluent day of the month, defined by <see cref="ERecurrenceMonthlySettings.FluentDayInMonth"/>.
    /// </summary>
    public sealed class RecurrenceMonthlyFluentDayInMonthSettings : BaseRecurrenceSettings, IRecurrenceMonthlyFluentDayInMonthSettings
    {
        internal RecurrenceMonthlyFluentDayInMonthSettings(Guid objectId)
            : base(objectId)
        {
            // MonthCount shares its default with the fixed-day monthly settings, while
            // FluentRepeat and Day use defaults specific to this type.
            MonthCount = RecurrenceMonthlySettingsDefaultValues.MonthCount;
            FluentRepeat = RecurrenceMonthlyFluentDayInMonthSettingsDefaultValues.FluentRepeat;
            Day = RecurrenceMonthlyFluentDayInMonthSettingsDefaultValues.Day;
        }

        internal RecurrenceMonthlyFluentDayInMonthSettings(IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot snapshot)
            : base(snapshot)
        {
            // All three values are copied, so edits to this object never reach the snapshot it
            // came from.
            MonthCount = snapshot.MonthCount;
            FluentRepeat = snapshot.FluentRepeat;
            Day = snapshot.Day;
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Monthly;

        public ERecurrenceMonthlySettings SettingsType => ERecurrenceMonthlySettings.FluentDayInMonth;

        /// <summary>
        /// Unchecked on assignment, so any int stays stored until the validator runs.
        /// </summary>
        public int MonthCount { get; set; }

        /// <summary>
        /// Enum properties accept any underlying value, including one outside the declared members,
        /// until validation runs.
        /// </summary>
        public EDayInMonthFluentRepeat FluentRepeat { get; set; }

        /// <summary>
        /// Uses the EDayOfWeek enum type, so its values are those of that enum.
        /// </summary>
        public EDayOfWeek Day { get; set; }

        #region Validator

        public override void Validate()
        {
            // All checks are left to the fluent-day validator, and ToImmutable depends on this
            // call before building a snapshot.
            RecurrenceMonthlyFluentDayInMonthSettingsValidator.Valdiate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot ToImmutable()
        {
            // Validation runs first. If it throws, the snapshot constructor is never reached.
            Validate();
            return new RecurrenceMonthlyFluentDayInMonthSettingsSnapshot(this);
        }

        /// <summary>
        /// Each out overload returns the same validated snapshot, typed at the specific, monthly or
        /// general level.
        /// </summary>
        public void ToImmutable(out IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public void ToImmutable(out IRecurrenceMonthlySettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public override void ToImmutable(out IRecurrenceSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        #endregion

        #region Equal

        /// <summary>
        /// For a non-matching type, as yields null, and the typed Equals then returns false.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceMonthlyFluentDayInMonthSettings);

        public bool Equals(IRecurrenceMonthlyFluentDayInMonthSettings obj)
        {
            // Only ObjectId is compared, so objects with the same id but different Day or
            // FluentRepeat values are equal.
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Hashes only ObjectId, so changing MonthCount, FluentRepeat or Day leaves the hash
            // unchanged inside hash-based collections.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // Enum values print as their member names. With MonthCount 2 the text reads
            // IRecurrenceMonthlyFluentDayInMonthSettings[ObjectId=<the
            // id>,MonthCount=2,FluentRepeat=<name>,Day=<name>].
            return "IRecurrenceMonthlyFluentDayInMonthSettings[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   $",{nameof(MonthCount)}={MonthCount}" +
                   $",{nameof(FluentRepeat)}={FluentRepeat}" +
                   $",{nameof(Day)}={Day}" +
                   "]";
        }

        #endregion
    }
}
