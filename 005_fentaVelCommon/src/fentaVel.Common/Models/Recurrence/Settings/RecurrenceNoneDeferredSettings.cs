/*
 * Mutable settings for a recurrence of type None in its Deferred variant, holding no fields beyond
 * the base class. ToImmutable first calls Validate, which hands this object to
 * RecurrenceNoneDeferredSettingsValidator, and only then creates a
 * RecurrenceNoneDeferredSettingsSnapshot. Every out-parameter overload goes through that typed
 * method, so none of them can skip validation. Equals and GetHashCode look only at ObjectId.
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
    /// The settings of a single deferred run, defined by <see cref="ERecurrenceNoneSettings.Deferred"/>.
    /// </summary>
    public sealed class RecurrenceNoneDeferredSettings : BaseRecurrenceSettings, IRecurrenceNoneDeferredSettings
    {
        /// <summary>
        /// Creates settings for a new identity by passing the Guid to the base constructor.
        /// </summary>
        internal RecurrenceNoneDeferredSettings(Guid objectId)
            : base(objectId)
        {
        }

        /// <summary>
        /// Used by RecurrenceNoneDeferredSettingsSnapshot.ToMutableObject to turn a snapshot back
        /// into an editable object.
        /// </summary>
        internal RecurrenceNoneDeferredSettings(IRecurrenceNoneDeferredSettingsSnapshot snapshot)
            : base(snapshot)
        {
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.None;

        public ERecurrenceNoneSettings SettingsType => ERecurrenceNoneSettings.Deferred;

        #region Validator

        public override void Validate()
        {
            RecurrenceNoneDeferredSettingsValidator.Validate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceNoneDeferredSettingsSnapshot ToImmutable()
        {
            // This order matters: if the validator throws, the snapshot constructor is never
            // reached.
            Validate();
            return new RecurrenceNoneDeferredSettingsSnapshot(this);
        }

        public void ToImmutable(out IRecurrenceNoneDeferredSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public void ToImmutable(out IRecurrenceNoneSettingsSnapshot immutable)
        {
            // Serves callers that hold the None snapshot interface, and it still validates through
            // the typed ToImmutable.
            immutable = ToImmutable();
        }

        public override void ToImmutable(out IRecurrenceSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        #endregion

        #region Equal

        /// <summary>
        /// Objects of an unrelated type become null through 'as' and compare unequal.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceNoneDeferredSettings);

        public bool Equals(IRecurrenceNoneDeferredSettings obj)
        {
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            // Yields "IRecurrenceNoneDeferredSettings[ObjectId=<guid>]".
            return "IRecurrenceNoneDeferredSettings[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   "]";
        }

        #endregion
    }
}
