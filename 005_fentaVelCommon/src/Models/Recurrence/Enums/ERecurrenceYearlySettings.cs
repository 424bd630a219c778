using fentaVel.Common.Models.Recurrence.Settings;
using fentaVel.Common.Models.Recurrence.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Contains all defined yearly sub settings.
    /// </summary>
    public enum ERecurrenceYearlySettings
    {
        /// <summary>
        /// Defines <see cref="RecurrenceYearlyFixDayInYearSettings"/>
        /// </summary>
        FixDayInYear,
        /// <summary>
        /// Defines <see cref="RecurrenceYearlyFluentDayInYearSettings"/>
        /// </summary>
        FluentDayInYear
    }
}
