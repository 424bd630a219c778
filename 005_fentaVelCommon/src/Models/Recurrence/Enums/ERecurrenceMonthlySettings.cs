using fentaVel.Common.Models.Recurrence.Settings;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Contains all defined monthly sub settings.
    /// </summary>
    public enum ERecurrenceMonthlySettings
    {
        /// <summary>
        /// Defines <see cref="RecurrenceMonthlyFixDayInMonthSettings"/>
        /// </summary>
        FixDayInMonth,
        /// <summary>
        /// Defines <see cref="RecurrenceMonthlyFluentDayInMonthSettings"/>
        /// </summary>
        FluentDayInMonth
    }
}
