/*
 * Holds a read-only copy of daily workdays settings, which have no values beyond the base
 * identity. It is built from an editable settings object, and ToMutableObject creates a new
 * editable RecurrenceDailyWorkdaysSettings from it. The out overloads return that object typed at
 * the specific, daily or general level. Equality and hashing use ObjectId alone.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceDailyWorkdaysSettings"/>.
    /// </summary>
    public sealed class RecurrenceDailyWorkdaysSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceDailyWorkdaysSettingsSnapshot
    {
        /// <summary>
        /// Internal, so only code in this assembly creates these snapshots, as the editable type's
        /// ToImmutable does after validation.
        /// </summary>
        internal RecurrenceDailyWorkdaysSettingsSnapshot(IRecurrenceDailyWorkdaysSettings obj)
            : base(obj)
        {
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.Daily;

        public ERecurrenceDailySettings SettingsType => ERecurrenceDailySettings.Workdays;

        public IRecurrenceDailyWorkdaysSettings ToMutableObject()
        {
            // Every call returns a fresh editable object without validating it, so callers that
            // need a checked state must call Validate or ToImmutable on it.
            return new RecurrenceDailyWorkdaysSettings(this);
        }

        /// <summary>
        /// These overloads differ only in the out parameter type, and each delegates to the typed
        /// ToMutableObject.
        /// </summary>
        public void ToMutableObject(out IRecurrenceDailyWorkdaysSettings mutableObject)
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

        /// <summary>
        /// For a non-matching type, as yields null, so the result is false instead of an exception.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceDailyWorkdaysSettingsSnapshot);

        public bool Equals(IRecurrenceDailyWorkdaysSettingsSnapshot obj)
        {
            // Equality rests on ObjectId alone, because the type holds no other values.
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Hashing uses the same id, so equal snapshots always share a hash code.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // Prints only the id, for example
            // IRecurrenceDailyWorkdaysSettingsSnapshot[ObjectId=<the id>].
            return "IRecurrenceDailyWorkdaysSettingsSnapshot[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   "]";
        }

        #endregion
    }
}
