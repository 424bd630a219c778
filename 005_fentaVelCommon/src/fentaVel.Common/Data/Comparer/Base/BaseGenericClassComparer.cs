using System.Collections.Generic;

namespace fentaVel.Common.Data.Comparer.Base
{
    /// <summary>
    /// Base comparer for class types: sorts null first, and reverses the order when not ascending.
    /// </summary>
    /// <typeparam name="TType">The type to compare</typeparam>
    public abstract class BaseGenericClassComparer<TType> : IComparer<TType> where TType : class
    {
        protected BaseGenericClassComparer(bool ascending = true)
        {
            Ascending = ascending;
        }

        /// <summary>
        /// If the comparer sorts ascending.
        /// </summary>
        public bool Ascending { get; }

        public int Compare(TType x, TType y)
        {
            int result;
            if (ReferenceEquals(x, y))
                result = 0;
            else if (x == null)
                result = -1;
            else if (y == null)
                result = 1;
            else
                result = DoCompare(x, y);

            return Ascending ? result : -result;
        }

        /// <summary>
        /// Compares two instances that are not null, ascending.
        /// </summary>
        protected abstract int DoCompare(TType x, TType y);
    }
}
