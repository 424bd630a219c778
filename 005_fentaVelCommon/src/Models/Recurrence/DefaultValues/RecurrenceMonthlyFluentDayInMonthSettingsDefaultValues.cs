using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceMonthlyFluentDayInMonthSettings"/>
    /// </summary>
    public static class RecurrenceMonthlyFluentDayInMonthSettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceMonthlyFluentDayInMonthSettings.FluentRepeat"/>
        /// </summary>
        public const EDayInMonthFluentRepeat FluentRepeat = EDayInMonthFluentRepeat.First;

        /// <summary>
        /// <inheritdoc cref="IRecurrenceMonthlyFluentDayInMonthSettings.Day"/>
        /// </summary>
        public const EDayOfWeek Day = EDayOfWeek.Monday;

        #endregion
    }
}
