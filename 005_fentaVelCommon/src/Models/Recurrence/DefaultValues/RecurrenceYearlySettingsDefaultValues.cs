namespace fentaVel.Common.Models.Recurrence.DefaultValues
{
    /// <summary>
    /// Contains the default values of <see cref="IRecurrenceYearlySettings"/>
    /// </summary>
    public static class RecurrenceYearlySettingsDefaultValues
    {
        #region constants & statics

        /// <summary>
        /// <inheritdoc cref="IRecurrenceYearlySettings.YearCount"/>
        /// </summary>
        public const int YearCount = 1;

        #endregion
    }
}
