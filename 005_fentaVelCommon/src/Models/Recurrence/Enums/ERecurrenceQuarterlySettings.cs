using fentaVel.Common.Models.Recurrence.Settings;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Contains all defined quarterly sub settings.
    /// </summary>
    public enum ERecurrenceQuarterlySettings
    {
        /// <summary>
        /// Defines <see cref="RecurrenceQuarterlyFixDayInQuartalSettings"/>
        /// </summary>
        FixDayInQuartal,
        /// <summary>
        /// Defines <see cref="RecurrenceQuarterlyFluentDayInQuartalSettings"/>
        /// </summary>
        FluentDayInQuartal
    }
}
