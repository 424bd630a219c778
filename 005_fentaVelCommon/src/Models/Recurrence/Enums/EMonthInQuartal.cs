namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Contains the defined months in a quartal as fluent months
    /// </summary>
    public enum EMonthInQuartal
    {
        /// <summary>
        /// <inheritdoc cref="IRecurrenceQuarterlyFluentDayInQuartalSettings.FluentMonthInQuartal"/>
        /// </summary>
        First,
        /// <summary>
        /// <inheritdoc cref="IRecurrenceQuarterlyFluentDayInQuartalSettings.FluentMonthInQuartal"/>
        /// </summary>
        Second,
        /// <summary>
        /// <inheritdoc cref="IRecurrenceQuarterlyFluentDayInQuartalSettings.FluentMonthInQuartal"/>
        /// </summary>
        Third
    }
}
