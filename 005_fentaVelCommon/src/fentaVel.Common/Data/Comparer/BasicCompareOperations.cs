using System;

namespace fentaVel.Common.Data.Comparer
{
    /// <summary>
    /// Basic compare operations used by the comparers.
    /// </summary>
    public static class BasicCompareOperations
    {
        /// <summary>
        /// Compares two strings culture invariant, ignoring the case.
        /// </summary>
        public static int Compare(string x, string y)
        {
            return string.Compare(x, y, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
