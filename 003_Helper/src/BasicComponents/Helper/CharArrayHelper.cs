namespace prilaTor.Helper
{
    using System;
    using System.Linq;

    /// <summary>
    /// <para>Provides methods for dealing with character arrays.</para>
    /// </summary>
    public static class CharArrayHelper
    {
        /// <summary>
        /// <para>Fills an array with a char value starting at the specified offset and optimizes the performance by decreasing the amount of loops and iterations.</para>
        /// </summary>
        /// <param name="array">Array to be filled.</param>
        /// <param name="offset">Positional offset where the filling shall start (0-based).</param>
        /// <param name="fillChar">Char value to be used when filling the array.</param>
        /// <exception cref="ArgumentException">Thrown if array is <see langword="null"/> or the offset does not exist inside the array.</exception>
        public static void FillArray(char[] array, int offset = 0, char fillChar = ' ')
        {
            if (array == null)
            {
                throw new ArgumentException("array");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (array.Length <= offset)
            {
                throw new ArgumentException("offset");
            }

            int arrayItemCounter    = offset;
            int arrayLengthLeft     = array.Length - offset;

            // >> -- Check if amount of array items is more than 32
            if (array.Length > 32)
            {
                // >> -- Set the first items individually up to a multiple of the block size
                int blockSize = 16;
                int itemsBeforeBlock = arrayLengthLeft % blockSize;

                for (int counter = 0; counter < itemsBeforeBlock; counter++)
                {
                    array[arrayItemCounter++] = fillChar;
                }
                // << -- Set the first items individually up to a multiple of the block size

                // >> -- Set the rest of the array within blocked loop
                while (arrayItemCounter < array.Length)
                {
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                }
                // << -- Set the rest of the array within blocked loop
            }
            // << -- Check if amount of array items is more than 32

            // >> -- Check if amount of array items is 17..32
            else if (array.Length > 16)
            {
                // >> -- Set the first items individually up to a multiple of the block size
                int blockSize = 8;
                int itemsBeforeBlock = arrayLengthLeft % blockSize;

                for (int counter = 0; counter < itemsBeforeBlock; counter++)
                {
                    array[arrayItemCounter++] = fillChar;
                }
                // << -- Set the first items individually up to a multiple of the block size

                // >> -- Set the rest of the array within blocked loop
                while (arrayItemCounter < array.Length)
                {
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                }
                // << -- Set the rest of the array within blocked loop
            }
            // << -- Check if amount of array items is 17..32

            // >> -- Otherwise amount of array items must be 1..16
            else
            {
                // >> -- Set the first items individually, if an block size of two is no multiple of the rest of the array
                int blockSize = 2;
                int itemsBeforeBlock = arrayLengthLeft % blockSize;

                if (itemsBeforeBlock == 1)
                {
                    array[arrayItemCounter++] = fillChar;
                }
                // << -- Set the first items individually, if an block size of two is no multiple of the rest of the array

                // >> -- Set the rest of the array within blocked loop
                while (arrayItemCounter < array.Length)
                {
                    array[arrayItemCounter++] = fillChar;
                    array[arrayItemCounter++] = fillChar;
                }
                // << -- Set the rest of the array within blocked loop
            }
            // << -- Otherwise amount of array items must be 1..16
        }

        /// <summary>
        /// <para>Searches for the first position inside a char array from left to right that refers to the first
        /// character that is not a white-space character.</para>
        /// </summary>
        /// <param name="array">The array to search.</param>
        /// <returns>Left trim position inside the array or the last position if all characters are white-space characters.</returns>
        /// <exception cref="ArgumentException">Thrown if array is <see langword="null" />.</exception>
        public static int GetLeftTrimBound(char[] array)
        {
            if (array == null)
            {
                throw new ArgumentException();
            }

            if (array.Length == 0)
            {
                return 0;
            }

            for (int pos = 0;  pos < array.Length; pos++)
            {
                if (Char.IsWhiteSpace(array[pos]) == false)
                {
                    return pos;
                }
            }

            return array.Length - 1;
        }

        /// <summary>
        /// <para>Searches for the first position inside a char array from right to left that refers to the first
        /// character that is not a white-space character.</para>
        /// </summary>
        /// <param name="array">The array to search.</param>
        /// <returns>Right trim position inside the array or the first position if all characters are white-space characters.</returns>
        /// <exception cref="ArgumentException">Thrown if array is <see langword="null" />.</exception>
        public static int GetRightTrimBound(char[] array)
        {
            if (array == null)
            {
                throw new ArgumentException("array");
            }

            if (array.Length == 0)
            {
                return 0;
            }

            for (int pos = array.Length - 1; pos >= 0; pos--)
            {
                if (Char.IsWhiteSpace(array[pos]) == false)
                {
                    return pos;
                }
            }

            return 0;
        }

        /// <summary>
        /// <para>Searches for the first positions inside a char array from left to right and from right to left that refer to
        /// characters that are not white-space characters.</para>
        /// </summary>
        /// <param name="array">The array to search.</param>
        /// <returns>Tuple with the first non white-space position from the left (1st item), the first non white-space position from the right (2nd item), and trimmed result (3rd item); or last and first position, and <see langword="true" /> if all characters are white-space characters.</returns>
        /// <exception cref="ArgumentException">Thrown if array is <see langword="null" />.</exception>
        public static Tuple<int, int, bool> GetTrimBounds(char[] array)
        {
            if (array == null)
            {
                throw new ArgumentException("array");
            }

            if (array.Length == 0)
            {
                return new Tuple<int, int, bool>(0, 0, true);
            }

            // >> -- Determine trim positions
            int rightTrimPos = -1;
            for (int pos = 0; pos < array.Length; pos++)
            {
                if (Char.IsWhiteSpace(array[pos]) == false)
                {
                    rightTrimPos = pos;
                    break;
                }
            }

            if (rightTrimPos == -1)
            {
                return new Tuple<int, int, bool>(array.Length - 1, 0, true);
            }

            int leftTrimPos = -1;
            for (int pos = array.Length - 1; pos >= 0; pos--)
            {
                if (Char.IsWhiteSpace(array[pos]) == false)
                {
                    leftTrimPos = pos;
                    break;
                }
            }
            // << -- Determine trim positions
            if (rightTrimPos != -1)
            {
                return new Tuple<int, int, bool>(rightTrimPos, leftTrimPos, false);
            }

            return new Tuple<int, int, bool>(array.Length - 1, 0, true);
        }
    }
}
