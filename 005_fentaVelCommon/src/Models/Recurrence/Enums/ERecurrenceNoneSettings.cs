using fentaVel.Common.Models.Recurrence.Settings;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Contains all defined none sub settings.
    /// </summary>
    public enum ERecurrenceNoneSettings
    {
        /// <summary>
        /// Defines <see cref="RecurrenceNoneAtOnceSettings"/>
        /// </summary>
        AtOnce,
        /// <summary>
        /// Defines <see cref="RecurrenceNoneDeferredSettings"/>
        /// </summary>
        Deferred
    }
}
