/*
 * Read-only counterpart of the AtOnce None settings, holding no data beyond the base class.
 * RecurrenceNoneAtOnceSettings.ToImmutable creates it after validation. ToMutableObject goes the
 * other way and builds a new mutable settings object from this snapshot. The out-parameter
 * overloads all route to the typed ToMutableObject, and equality uses ObjectId only.
 */
using System;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings
{
    /// <summary>
    /// Immutable version of <see cref="RecurrenceNoneAtOnceSettings"/>.
    /// </summary>
    public sealed class RecurrenceNoneAtOnceSettingsSnapshot : BaseRecurrenceSettingsSnapshot, IRecurrenceNoneAtOnceSettingsSnapshot
    {
        /// <summary>
        /// Internal, so only this assembly can create snapshots; the source is passed to the base
        /// constructor.
        /// </summary>
        internal RecurrenceNoneAtOnceSettingsSnapshot(IRecurrenceNoneAtOnceSettings obj)
            : base(obj)
        {
        }

        public override ERecurrenceType RecurrenceType => ERecurrenceType.None;

        public ERecurrenceNoneSettings SettingsType => ERecurrenceNoneSettings.AtOnce;

        public IRecurrenceNoneAtOnceSettings ToMutableObject()
        {
            // A new mutable object per call, so changes to it leave this snapshot untouched.
            return new RecurrenceNoneAtOnceSettings(this);
        }

        public void ToMutableObject(out IRecurrenceNoneAtOnceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        public void ToMutableObject(out IRecurrenceNoneSettings mutableObject)
        {
            // Lets callers typed against the None settings interface get the mutable copy without
            // a cast.
            mutableObject = ToMutableObject();
        }

        public override void ToMutableObject(out IRecurrenceSettings mutableObject)
        {
            mutableObject = ToMutableObject();
        }

        #region Equal

        /// <summary>
        /// Any non-null argument that lacks the snapshot interface yields false through the typed
        /// overload.
        /// </summary>
        public override bool Equals(object obj) => (obj != null) && Equals(obj as IRecurrenceNoneAtOnceSettingsSnapshot);

        public bool Equals(IRecurrenceNoneAtOnceSettingsSnapshot obj)
        {
            return (obj != null) && ObjectId.Equals(obj.ObjectId);
        }

        public override int GetHashCode()
        {
            // The hash code and equality both rest on ObjectId, so they stay consistent when the
            // object is used as a key in a dictionary or set.
            return ObjectId.GetHashCode();
        }

        #endregion

        #region To string

        public override string ToString()
        {
            return "IRecurrenceNoneAtOnceSettingsSnapshot[" +
                   $"{nameof(ObjectId)}={ObjectId}" +
                   "]";
        }

        #endregion
    }
}
