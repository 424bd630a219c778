namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceWeeklySettings"/>
    /// </summary>
    public static class RecurrenceWeeklySettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceWeeklySettings.WeekCount"/>
        /// </summary>
        public const int WeekCount = 1;

        #endregion
    }
}
