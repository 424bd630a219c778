/*
 * Abstract root for recurrence settings snapshots, the read-only counterparts of
 * BaseRecurrenceSettings. A snapshot is built from an editable settings object handed to the
 * validatable snapshot base. Subclasses report their recurrence kind and rebuild an editable copy
 * through ToMutableObject.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Settings.Base
{
    /// <summary>
    /// A base class of the recurrence settings snapshots.
    /// </summary>
    public abstract class BaseRecurrenceSettingsSnapshot : BaseValidatableObjectSnapshot, IRecurrenceSettingsSnapshot
    {
        #region public abstract
        public abstract ERecurrenceType RecurrenceType { get; }
        public abstract void ToMutableObject(out IRecurrenceSettings mutableObject);
        #endregion public abstract

        protected BaseRecurrenceSettingsSnapshot(IRecurrenceSettings obj)
            : base(obj)
        {
        }
    }
}
