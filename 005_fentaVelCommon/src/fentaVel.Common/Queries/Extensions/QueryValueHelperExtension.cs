namespace fentaVel.Common.Queries.Extensions
{
    /// <summary>
    /// Provides helper extension methods for the values of a query.
    /// </summary>
    public static class QueryValueHelperExtension
    {
        /// <summary>
        /// Puts the value in single quotes and doubles the single quotes in it.
        /// </summary>
        public static string EscapeAndQuote(this string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
