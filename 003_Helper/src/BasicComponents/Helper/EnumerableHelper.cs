namespace prilaTor.Helper
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// <para>Class that provides helper methods for <see cref="IEnumerable{T}" /> interface.</para>
    /// </summary>
    public static class EnumerableHelper
    {
        /// <summary>
        /// <para>Retrieves the position and value of the item with the highest value inside a sequence.</para>
        /// </summary>
        /// <typeparam name="T">Type of the items inside the sequence.</typeparam>
        /// <param name="sequence">The sequence that will be checked.</param>
        /// <param name="index">out-parameter with the position of the item with the highest value inside the sequence.</param>
        /// <param name="value">out-parameter with the item with the highest value inside the sequence.</param>
        /// <remarks>
        /// <para>The types of the underlying items must implement the <see langword="interface" /> <see cref="IComparable{T}" /> for comparing the items.</para>
        /// <para>If more then one item contains the same highest value, the position of the first item found is retrieved.</para>
        /// </remarks>
        public static void MaxIndexAndValue<T>(IEnumerable<T> sequence, out int index, out T value) where T : IComparable<T>
        {
            int maxPos      = -1;
            T maxValue      = default(T);
            int posCounter  = 0;

            foreach (T item in sequence)
            {
                if (item.CompareTo(maxValue) > 0 ||
                    maxPos      == -1
                   )
                {
                    maxPos   = posCounter;
                    maxValue = item;
                }

                posCounter++;
            }

            index   = maxPos;
            value   = maxValue;
        }

        /// <summary>
        /// <para>Retrieves the position of the item with the highest value inside a sequence.</para>
        /// </summary>
        /// <typeparam name="T">Type of the items inside the sequence.</typeparam>
        /// <param name="sequence">The sequence that will be checked.</param>
        /// <returns>The position of the item with the highest value inside the sequence.</returns>
        /// <remarks>
        /// <para>The types of the underlying items must implement the <see langword="interface" /> <see cref="IComparable{T}" /> for comparing the items.</para>
        /// <para>If more then one item contains the same highest value, the position of the first item found is retrieved.</para>
        /// </remarks>
        public static int MaxIndex<T>(IEnumerable<T> sequence) where T : IComparable<T>
        {
            int maxIndex;
            T maxValue;

            MaxIndexAndValue(sequence, out maxIndex, out maxValue);
            return maxIndex;
        }
    }
}
