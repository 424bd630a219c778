namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Defines all possible settings for the recurrence object
    /// </summary>
    public enum ERecurrenceType
    {
        /// <summary>
        /// Default type none. Defines <see cref="IRecurrenceTypeNone"/>
        /// </summary>
        None,
        /// <summary>
        /// Defines <see cref="IRecurrenceTypeDaily"/>
        /// </summary>
        Daily,
        /// <summary>
        /// Defines <see cref="IRecurrenceTypeWeekly"/>
        /// </summary>
        Weekly,
        /// <summary>
        /// Defines <see cref="IRecurrenceTypeMonthly"/>
        /// </summary>
        Monthly,
        /// <summary>
        /// Defines <see cref="IRecurrenceTypeQuarterly"/>
        /// </summary>
        Quarterly,
        /// <summary>
        /// Defines <see cref="IRecurrenceTypeYearly"/>
        /// </summary>
        Yearly
    }
}
