using fentaVel.Common.Models.Recurrence.Settings;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Contains all defined weekly sub settings.
    /// </summary>
    public enum ERecurrenceWeeklySettings
    {
        /// <summary>
        /// Defines <see cref="RecurrenceWeeklyRepeatWeeksSettings"/>
        /// </summary>
        RepeatWeeks
    }
}
