namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceQuarterlySettings"/>
    /// </summary>
    public static class RecurrenceQuarterlySettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceQuarterlySettings.QuartalCount"/>
        /// </summary>
        public const int QuartalCount = 1;

        #endregion
    }
}
