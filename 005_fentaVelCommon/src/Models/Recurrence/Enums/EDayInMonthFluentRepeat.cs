namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Contains the defined repeats in a month as fluent days
    /// </summary>
    public enum EDayInMonthFluentRepeat
    {
        /// <summary>
        /// <inheritdoc cref="IRecurrenceMonthlyFluentDayInMonthSettings.FluentRepeat"/>
        /// </summary>
        First,
        /// <summary>
        /// <inheritdoc cref="IRecurrenceMonthlyFluentDayInMonthSettings.FluentRepeat"/>
        /// </summary>
        Second,
        /// <summary>
        /// <inheritdoc cref="IRecurrenceMonthlyFluentDayInMonthSettings.FluentRepeat"/>
        /// </summary>
        Third,
        /// <summary>
        /// <inheritdoc cref="IRecurrenceMonthlyFluentDayInMonthSettings.FluentRepeat"/>
        /// </summary>
        Fourth,
        /// <summary>
        /// <inheritdoc cref="IRecurrenceMonthlyFluentDayInMonthSettings.FluentRepeat"/>
        /// </summary>
        Last
    }
}
