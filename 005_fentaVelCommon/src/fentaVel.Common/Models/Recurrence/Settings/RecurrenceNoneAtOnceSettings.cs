/*
 * Mutable settings for a recurrence of type None in its AtOnce variant, with no data of its own
 * beyond what the base class holds. ToImmutable runs Validate before it wraps this object in a
 * RecurrenceNoneAtOnceSettingsSnapshot, so validation always comes before a snapshot is created.
 * The out-parameter overloads all pass through the typed ToImmutable and so validate as well.
 * Equality and hashing use only ObjectId.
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
    /// The settings of a single run at once, defined by <see cref="ERecurrenceNoneSettings.AtOnce"/>.
    /// </summary>
    public sealed class RecurrenceNoneAtOnceSettings : BaseRecurrenceSettings, IRecurrenceNoneAtOnceSettings
    {
        /// <summary>
        /// Starts settings for a new identity, and the Guid is handed to the base constructor.
        /// </summary>
        internal RecurrenceNoneAtOnceSettings(Guid objectId)
            : base(objectId)
        {
        }

        /// <summary>
        /// Rebuilds a mutable object from a snapshot.
        /// RecurrenceNoneAtOnceSettingsSnapshot.ToMutableObject uses this path.
        /// </summary>
        internal RecurrenceNoneAtOnceSettings(IRecurrenceNoneAtOnceSettingsSnapshot snapshot)
            : base(snapshot)
        {
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.None;

        public ERecurrenceNoneSettings SettingsType => ERecurrenceNoneSettings.AtOnce;

        #region Validator

        public override void Validate()
        {
            // The checking rules live in RecurrenceNoneAtOnceSettingsValidator; this class only
            // passes itself in.
            RecurrenceNoneAtOnceSettingsValidator.Validate(this);
        }

        // Hint: use implicit validation
        public IRecurrenceNoneAtOnceSettingsSnapshot ToImmutable()
        {
            // Validation runs first, so if the validator throws, no snapshot is built.
            Validate();
            return new RecurrenceNoneAtOnceSettingsSnapshot(this);
        }

        public void ToImmutable(out IRecurrenceNoneAtOnceSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        public void ToImmutable(out IRecurrenceNoneSettingsSnapshot immutable)
        {
            // Gives the result to callers that hold the None snapshot interface, and it still runs
            // validation through the typed method.
            immutable = ToImmutable();
        }

        public override void ToImmutable(out IRecurrenceSettingsSnapshot immutable)
        {
            immutable = ToImmutable();
        }

        #endregion

        #region Equal

        /// <summary>
        /// A non-null object of another type becomes null through 'as', so the typed overload
        /// returns false.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceNoneAtOnceSettings);

        public bool Equals(IRecurrenceNoneAtOnceSettings obj)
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
            // Produces "IRecurrenceNoneAtOnceSettings[ObjectId=<guid>]", because this variant has
            // no further fields.
            return "IRecurrenceNoneAtOnceSettings[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   "]";
        }

        #endregion
    }
}
