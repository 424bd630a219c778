namespace fentaVel.Common.Models.Recurrence.Enums
{
    /// <summary>
    /// Contains all months in a year
    /// </summary>
    public enum EMonthOfYear
    {
        /// <summary>
        /// January
        /// </summary>
        January,
        /// <summary>
        /// February
        /// </summary>
        February,
        /// <summary>
        /// March 
        /// </summary>
        March,
        /// <summary>
        /// April
        /// </summary>
        April,
        /// <summary>
        /// May
        /// </summary>
        May,
        /// <summary>
        /// June
        /// </summary>
        June,
        /// <summary>
        /// July
        /// </summary>
        July,
        /// <summary>
        /// August 
        /// </summary>
        August,
        /// <summary>
        /// September 
        /// </summary>
        September,
        /// <summary>
        /// October
        /// </summary>
        October,
        /// <summary>
        /// November
        /// </summary>
        November,
        /// <summary>
        /// December
        /// </summary>
        December
    }
}
