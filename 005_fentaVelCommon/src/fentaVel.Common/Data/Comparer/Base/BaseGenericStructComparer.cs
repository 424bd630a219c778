using System.Collections.Generic;

namespace fentaVel.Common.Data.Comparer.Base
{
    /// <summary>
    /// Base comparer for struct types: reverses the order when not ascending.
    /// </summary>
    /// <typeparam name="TType">The type to compare</typeparam>
    public abstract class BaseGenericStructComparer<TType> : IComparer<TType> where TType : struct
    {
        protected BaseGenericStructComparer(bool ascending = true)
        {
            Ascending = ascending;
        }

        /// <summary>
        /// If the comparer sorts ascending.
        /// </summary>
        public bool Ascending { get; }

        public int Compare(TType x, TType y)
        {
            int result = DoCompare(x, y);
            return Ascending ? result : -result;
        }

        /// <summary>
        /// Compares two instances, ascending.
        /// </summary>
        protected abstract int DoCompare(TType x, TType y);
    }
}
