namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceMonthlySettings"/>
    /// </summary>
    public static class RecurrenceMonthlySettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceMonthlySettings.MonthCount"/>
        /// </summary>
        public const int MonthCount = 1;

        #endregion
    }
}
