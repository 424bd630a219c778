using fentaVel.Common.Models.Recurrence.Settings;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Contains all defined daily sub settings.
    /// </summary>
    public enum ERecurrenceDailySettings
    {
        /// <summary>
        /// Defines <see cref="RecurrenceDailyWorkdaysSettings"/>
        /// </summary>
        Workdays,
        /// <summary>
        /// Defines <see cref="RecurrenceDailyRepeatDaysSettings"/>
        /// </summary>
        RepeatDays
    }
}
