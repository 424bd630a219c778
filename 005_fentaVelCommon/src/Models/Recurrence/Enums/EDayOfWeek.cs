namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Contains all days in a week
    /// </summary>
    public enum EDayOfWeek
    {
        /// <summary>
        /// Monday
        /// </summary>
        Monday,
        /// <summary>
        /// Tuesday
        /// </summary>
        Tuesday,
        /// <summary>
        /// Wednesday
        /// </summary>
        Wednesday,
        /// <summary>
        /// Thursday
        /// </summary>
        Thursday,
        /// <summary>
        /// Friday
        /// </summary>
        Friday,
        /// <summary>
        /// Saturday  
        /// </summary>
        Saturday,
        /// <summary>
        /// Sunday
        /// </summary>
        Sunday
    }
}
