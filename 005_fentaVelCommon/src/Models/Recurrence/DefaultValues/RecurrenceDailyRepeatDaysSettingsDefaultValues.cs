namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceDailyRepeatDaysSettings"/>
    /// </summary>
    public static class RecurrenceDailyRepeatDaysSettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceDailyRepeatDaysSettings.DayCount"/>
        /// </summary>
        public const int DayCount = 1;

        #endregion
    }
}
