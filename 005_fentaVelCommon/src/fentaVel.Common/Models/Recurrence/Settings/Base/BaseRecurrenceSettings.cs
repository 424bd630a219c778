/*
 * Abstract root for the editable recurrence settings types: each concrete type reports its
 * recurrence kind and turns itself into a snapshot through the abstract ToImmutable. Its two
 * constructors pass either a new identity or an existing snapshot to the validatable base object.
 */
using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings.Base
{
    /// <summary>
    /// A base class of the recurrence settings.
    /// </summary>
    public abstract class BaseRecurrenceSettings : BaseValidatableObject, IRecurrenceSettings
    {
        #region public abstract
        public abstract ERecurrenceType RecurrenceType { get; }
        /// <summary>
        /// The out parameter lets each subclass add ToImmutable overloads with narrower snapshot
        /// types beside this one, since overloads may differ only in the out parameter type.
        /// </summary>
        public abstract void ToImmutable(out IRecurrenceSettingsSnapshot immutable);
        #endregion public abstract

        protected BaseRecurrenceSettings(Guid objectId)
            : base(objectId)
        {
        }

        protected BaseRecurrenceSettings(IRecurrenceSettingsSnapshot snapshot)
            : base(snapshot)
        {
        }
    }
}
