/*
 * Holds the editable settings of a daily recurrence on workdays, which carry no values of their
 * own besides the base identity. Both constructors only forward the identity or the snapshot to
 * the base. ToImmutable runs the workdays validator and then builds a
 * RecurrenceDailyWorkdaysSettingsSnapshot, which the out overloads return under the specific,
 * daily or general snapshot interface. Equality and hashing use ObjectId only.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;
using fentaVel.Common.Models.Recurrence.Validators;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// The settings of a daily recurrence on workdays, defined by <see cref="ERecurrenceDailySettings.Workdays"/>.
    /// </summary>
    public sealed class RecurrenceDailyWorkdaysSettings : BaseRecurrenceSettings, IRecurrenceDailyWorkdaysSettings
    {
        /// <summary>
        /// Nothing needs a default here, because the type has no data of its own.
        /// </summary>
        internal RecurrenceDailyWorkdaysSettings(Guid objectId)
            : base(objectId)
        {
        }

        /// <summary>
        /// Only the base state is taken from the snapshot, since there is nothing else to copy.
        /// </summary>
        internal RecurrenceDailyWorkdaysSettings(IRecurrenceDailyWorkdaysSettingsSnapshot snapshot)
            : base(snapshot)
        {
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Daily;

        public ERecurrenceDailySettings SettingsType => ERecurrenceDailySettings.Workdays;

        #region Validator

        public override void Validate()
        {
            // All checks are left to the workdays validator, and ToImmutable relies on this call
            // before it builds a snapshot.
            RecurrenceDailyWorkdaysSettingsValidator.Validate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceDailyWorkdaysSettingsSnapshot ToImmutable()
        {
            // Validation still runs even though the type has no fields, so a validator failure
            // stops the snapshot from being built.
            Validate();
            return new RecurrenceDailyWorkdaysSettingsSnapshot(this);
        }

        /// <summary>
        /// Each out overload returns the same validated snapshot, typed at the specific, daily or
        /// general level.
        /// </summary>
        public void ToImmutable(out IRecurrenceDailyWorkdaysSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public void ToImmutable(out IRecurrenceDailySettingsSnapshot immutable)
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
        /// Any object that does not implement the interface becomes null through as, and the typed
        /// Equals then returns false.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceDailyWorkdaysSettings);

        public bool Equals(IRecurrenceDailyWorkdaysSettings obj)
        {
            // With no other data, ObjectId is the whole basis of equality, so any implementation
            // of the interface with the same id is equal.
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Hashes only ObjectId, which keeps it consistent with Equals.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // Shows only the id, for example IRecurrenceDailyWorkdaysSettings[ObjectId=<the id>].
            return "IRecurrenceDailyWorkdaysSettings[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   "]";
        }

        #endregion
    }
}
