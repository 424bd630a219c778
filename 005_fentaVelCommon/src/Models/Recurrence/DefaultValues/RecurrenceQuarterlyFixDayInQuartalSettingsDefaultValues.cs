namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceQuarterlyFixDayInQuartalSettings"/>
    /// </summary>
    public static class RecurrenceQuarterlyFixDayInQuartalSettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceQuarterlyFixDayInQuartalSettings.DayInQuartal"/>
        /// </summary>
        public const int DayInQuartal = 1;

        #endregion
    }
}
