using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceYearlyFluentDayInYearSettings"/>
    /// </summary>
    public static class RecurrenceYearlyFluentDayInYearSettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceYearlyFluentDayInYearSettings.MonthOfYear"/>
        /// </summary>
        public const EMonthOfYear MonthOfYear = EMonthOfYear.January;

        /// <summary>
        /// <inheritdoc cref="IRecurrenceYearlyFluentDayInYearSettings.Day"/>
        /// </summary>
        public const EDayOfWeek Day = EDayOfWeek.Monday;

        /// <summary>
        /// <inheritdoc cref="IRecurrenceYearlyFluentDayInYearSettings.DayInMonthFlueatRepeat"/>
        /// </summary>
        public const EDayInMonthFluentRepeat DayInMonthFlueatRepeat = EDayInMonthFluentRepeat.First;

        #endregion
    }
}
