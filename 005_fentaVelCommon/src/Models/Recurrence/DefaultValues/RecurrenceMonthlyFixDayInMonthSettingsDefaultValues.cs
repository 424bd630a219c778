namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceMonthlyFixDayInMonthSettings"/>
    /// </summary>
    public static class RecurrenceMonthlyFixDayInMonthSettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceMonthlyFixDayInMonthSettings.DayOfMonth"/>
        /// </summary>
        public const int DayOfMonth = 1;

        #endregion
    }
}
