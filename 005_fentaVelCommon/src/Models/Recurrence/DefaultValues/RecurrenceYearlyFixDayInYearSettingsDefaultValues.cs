using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceYearlyFixDayInYearSettings"/>
    /// </summary>
    public static class RecurrenceYearlyFixDayInYearSettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceYearlyFixDayInYearSettings.MonthOfYear"/>
        /// </summary>
        public const EMonthOfYear MonthOfYear = EMonthOfYear.January;

        /// <summary>
        /// <inheritdoc cref="IRecurrenceYearlyFixDayInYearSettings.DayInMonth"/>
        /// </summary>
        public const int DayInMonth = 1;

        #endregion
    }
}
