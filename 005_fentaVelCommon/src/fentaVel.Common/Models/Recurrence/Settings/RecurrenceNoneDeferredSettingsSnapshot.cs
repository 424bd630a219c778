/*
 * Read-only counterpart of the Deferred None settings, with no fields beyond the base class.
 * RecurrenceNoneDeferredSettings.ToImmutable creates it once validation has run. ToMutableObject
 * returns a newly built RecurrenceNoneDeferredSettings. Each out-parameter overload delegates to
 * that typed method, and identity comparisons use ObjectId alone.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceNoneDeferredSettings"/>.
    /// </summary>
    public sealed class RecurrenceNoneDeferredSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceNoneDeferredSettingsSnapshot
    {
        /// <summary>
        /// Only code in this assembly can call this constructor; the source goes straight to the
        /// base constructor.
        /// </summary>
        internal RecurrenceNoneDeferredSettingsSnapshot(IRecurrenceNoneDeferredSettings obj)
            : base(obj)
        {
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.None;

        public ERecurrenceNoneSettings SettingsType => ERecurrenceNoneSettings.Deferred;

        public IRecurrenceNoneDeferredSettings ToMutableObject()
        {
            // Each call gives a separate mutable instance, so this snapshot cannot be changed
            // through it.
            return new RecurrenceNoneDeferredSettings(this);
        }

        public void ToMutableObject(out IRecurrenceNoneDeferredSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public void ToMutableObject(out IRecurrenceNoneSettings mutableObject)
        {
            // Hands the copy to code that is typed against the None settings interface.
            mutableObject = ToMutableObject();
        }

        public override void ToMutableObject(out IRecurrenceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        #region Equal

        /// <summary>
        /// A non-null argument without the snapshot interface ends up as null and returns false.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceNoneDeferredSettingsSnapshot);

        public bool Equals(IRecurrenceNoneDeferredSettingsSnapshot obj)
        {
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // Built on ObjectId alone, which matches Equals.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // Yields "IRecurrenceNoneDeferredSettingsSnapshot[ObjectId=<guid>]".
            return "IRecurrenceNoneDeferredSettingsSnapshot[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   "]";
        }

        #endregion
    }
}
