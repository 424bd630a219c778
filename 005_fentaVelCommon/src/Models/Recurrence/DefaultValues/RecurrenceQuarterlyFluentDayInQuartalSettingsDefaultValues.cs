using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceQuarterlyFluentDayInQuartalSettings"/>
    /// </summary>
    public static class RecurrenceQuarterlyFluentDayInQuartalSettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceQuarterlyFluentDayInQuartalSettings.FluentMonthInQuartal"/>
        /// </summary>
        public const EMonthInQuartal FluentMonthInQuartal = EMonthInQuartal.First;

        /// <summary>
        /// <inheritdoc cref="IRecurrenceQuarterlyFluentDayInQuartalSettings.Day"/>
        /// </summary>
        public const EDayOfWeek Day = EDayOfWeek.Monday;

        /// <summary>
        /// <inheritdoc cref="IRecurrenceQuarterlyFluentDayInQuartalSettings.DayInMonthFlueatRepeat"/>
        /// </summary>
        public const EDayInMonthFluentRepeat DayInMonthFlueatRepeat = EDayInMonthFluentRepeat.First;

        #endregion
    }
}
