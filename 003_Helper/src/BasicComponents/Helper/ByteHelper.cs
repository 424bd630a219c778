namespace prilaTor.Helper
{
    using System;
    using System.Linq;

    /// <summary>
    /// <para>Class that provides helper methods for <see cref="byte" /> values and arrays.</para>
    /// </summary>
    public static class ByteHelper
    {
        /// <summary>
        /// <para>Returns the <see cref="short" /> value as a array of 2 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="s">Value that shall be converted.</param>
        /// <returns>Array with 2 bytes representing the <see cref="short" /> value.</returns>
        public static byte[] ToByteArray(short s)
        {
            byte[] returnValue = new byte[2];

            returnValue[0]  = (byte) ((s >> 8) & 0xFF);
            returnValue[1]  = (byte) ((s >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="ushort" /> value as a array of 2 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="s">Value that shall be converted.</param>
        /// <returns>Array with 2 bytes representing the <see cref="ushort" /> value.</returns>
        public static byte[] ToByteArray(ushort s)
        {
            byte[] returnValue = new byte[2];

            returnValue[0]  = (byte) ((s >> 8) & 0xFF);
            returnValue[1]  = (byte) ((s >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="int" /> value as a array of 4 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="i">Value that shall be converted.</param>
        /// <returns>Array with 4 bytes representing the <see cref="int" /> value.</returns>
        public static byte[] ToByteArray(int i)
        {
            byte[] returnValue = new byte[4];

            returnValue[0]  = (byte) ((i >> 24) & 0xFF);
            returnValue[1]  = (byte) ((i >> 16) & 0xFF);
            returnValue[2]  = (byte) ((i >> 8) & 0xFF);
            returnValue[3]  = (byte) ((i >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="uint" /> value as a array of 4 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="i">Value that shall be converted.</param>
        /// <returns>Array with 4 bytes representing the <see cref="uint" /> value.</returns>
        public static byte[] ToByteArray(uint i)
        {
            byte[] returnValue = new byte[4];

            returnValue[0]  = (byte) ((i >> 24) & 0xFF);
            returnValue[1]  = (byte) ((i >> 16) & 0xFF);
            returnValue[2]  = (byte) ((i >> 8) & 0xFF);
            returnValue[3]  = (byte) ((i >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="long" /> value as a array of 8 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="l">Value that shall be converted.</param>
        /// <returns>Array with 8 bytes representing the <see cref="long" /> value.</returns>
        public static byte[] ToByteArray(long l)
        {
            byte[] returnValue = new byte[8];

            returnValue[0]  = (byte) ((l >> 56) & 0xFF);
            returnValue[1]  = (byte) ((l >> 48) & 0xFF);
            returnValue[2]  = (byte) ((l >> 40) & 0xFF);
            returnValue[3]  = (byte) ((l >> 32) & 0xFF);
            returnValue[4]  = (byte) ((l >> 24) & 0xFF);
            returnValue[5]  = (byte) ((l >> 16) & 0xFF);
            returnValue[6]  = (byte) ((l >> 8) & 0xFF);
            returnValue[7]  = (byte) ((l >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="ulong" /> value as a array of 8 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="l">Value that shall be converted.</param>
        /// <returns>Array with 8 bytes representing the <see cref="ulong" /> value.</returns>
        public static byte[] ToByteArray(ulong l)
        {
            byte[] returnValue = new byte[8];

            returnValue[0]  = (byte) ((l >> 56) & 0xFF);
            returnValue[1]  = (byte) ((l >> 48) & 0xFF);
            returnValue[2]  = (byte) ((l >> 40) & 0xFF);
            returnValue[3]  = (byte) ((l >> 32) & 0xFF);
            returnValue[4]  = (byte) ((l >> 24) & 0xFF);
            returnValue[5]  = (byte) ((l >> 16) & 0xFF);
            returnValue[6]  = (byte) ((l >> 8) & 0xFF);
            returnValue[7]  = (byte) ((l >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="short" /> value as a array of 2 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="s">Value that shall be converted.</param>
        /// <returns>Array with 2 bytes representing the <see cref="short" /> value.</returns>
        public static byte[] ToBigEndianByteArray(short s)
        {
            byte[] returnValue = new byte[2];

            returnValue[1]  = (byte) ((s >> 8) & 0xFF);
            returnValue[0]  = (byte) ((s >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="ushort" /> value as a array of 2 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="s">Value that shall be converted.</param>
        /// <returns>Array with 2 bytes representing the <see cref="ushort" /> value.</returns>
        public static byte[] ToBigEndianByteArray(ushort s)
        {
            byte[] returnValue = new byte[2];

            returnValue[1]  = (byte) ((s >> 8) & 0xFF);
            returnValue[0]  = (byte) ((s >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="int" /> value as a array of 4 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="i">Value that shall be converted.</param>
        /// <returns>Array with 4 bytes representing the <see cref="int" /> value.</returns>
        public static byte[] ToBigEndianByteArray(int i)
        {
            byte[] returnValue = new byte[4];

            returnValue[3]  = (byte) ((i >> 24) & 0xFF);
            returnValue[2]  = (byte) ((i >> 16) & 0xFF);
            returnValue[1]  = (byte) ((i >> 8) & 0xFF);
            returnValue[0]  = (byte) ((i >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="uint" /> value as a array of 4 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="i">Value that shall be converted.</param>
        /// <returns>Array with 4 bytes representing the <see cref="uint" /> value.</returns>
        public static byte[] ToBigEndianByteArray(uint i)
        {
            byte[] returnValue = new byte[4];

            returnValue[3]  = (byte) ((i >> 24) & 0xFF);
            returnValue[2]  = (byte) ((i >> 16) & 0xFF);
            returnValue[1]  = (byte) ((i >> 8) & 0xFF);
            returnValue[0]  = (byte) ((i >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="long" /> value as a array of 8 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="l">Value that shall be converted.</param>
        /// <returns>Array with 8 bytes representing the <see cref="long" /> value.</returns>
        public static byte[] ToBigEndianByteArray(long l)
        {
            byte[] returnValue = new byte[8];

            returnValue[7]  = (byte) ((l >> 56) & 0xFF);
            returnValue[6]  = (byte) ((l >> 48) & 0xFF);
            returnValue[5]  = (byte) ((l >> 40) & 0xFF);
            returnValue[4]  = (byte) ((l >> 32) & 0xFF);
            returnValue[3]  = (byte) ((l >> 24) & 0xFF);
            returnValue[2]  = (byte) ((l >> 16) & 0xFF);
            returnValue[1]  = (byte) ((l >> 8) & 0xFF);
            returnValue[0]  = (byte) ((l >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Returns the <see cref="ulong" /> value as a array of 8 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="l">Value that shall be converted.</param>
        /// <returns>Array with 8 bytes representing the <see cref="ulong" /> value.</returns>
        public static byte[] ToBigEndianByteArray(ulong l)
        {
            byte[] returnValue = new byte[8];

            returnValue[7]  = (byte) ((l >> 56) & 0xFF);
            returnValue[6]  = (byte) ((l >> 48) & 0xFF);
            returnValue[5]  = (byte) ((l >> 40) & 0xFF);
            returnValue[4]  = (byte) ((l >> 32) & 0xFF);
            returnValue[3]  = (byte) ((l >> 24) & 0xFF);
            returnValue[2]  = (byte) ((l >> 16) & 0xFF);
            returnValue[1]  = (byte) ((l >> 8) & 0xFF);
            returnValue[0]  = (byte) ((l >> 0) & 0xFF);

            return returnValue;
        }

        /// <summary>
        /// <para>Stores <see cref="int" /> value as a array of 4 bytes ('MSB' ... 'LSB') into a byte array.</para>
        /// </summary>
        /// <param name="buffer">Byte array where the element of <see cref="int" /> value will be stored.</param>
        /// <param name="offset">Offset where the elements of the <see cref="int" /> value will be stored.</param>
        /// <param name="i">Value that shall be converted.</param>
        public static void IntoByteArray(byte[] buffer, int offset, int i)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the int value left
            if (buffer.Length - offset < 4)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the int value left

            buffer[offset]      = (byte) ((i >> 24) & 0xFF);
            buffer[offset + 1]  = (byte) ((i >> 16) & 0xFF);
            buffer[offset + 2]  = (byte) ((i >> 8) & 0xFF);
            buffer[offset + 3]  = (byte) ((i >> 0) & 0xFF);
        }

        /// <summary>
        /// <para>Returns the <see cref="short" /> value of a array of 2 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="buffer">Values that shall be converted.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 2 bytes representing the <see cref="short" /> value.</returns>
        public static short FromByteArrayAsInt16(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the int value left
            if (buffer.Length - offset < 2)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the int value left

            return (short) (((((0 | buffer[offset + 0]) << 8) | buffer[offset + 1])));
        }

        /// <summary>
        /// <para>Returns the <see cref="short" /> value of a array of 2 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="buffer">Values that shall be converted.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 2 bytes representing the <see cref="short" /> value.</returns>
        public static short FromBigEndianByteArrayAsInt16(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the int value left
            if (buffer.Length - offset < 2)
            {
                throw new ArgumentException("buffer");
            }
            // << --

            return (short) ByteHelper.FromByteArrayAsInt16(buffer.Skip(offset).Take(2).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// <para>Returns the <see cref="ushort" /> value of a array of 2 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="buffer">Values that shall be converted.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 2 bytes representing the <see cref="ushort" /> value.</returns>
        public static ushort FromByteArrayAsUInt16(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the int value left
            if (buffer.Length - offset < 2)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the int value left

            return (ushort) (((((0 | buffer[offset + 0]) << 8) | buffer[offset + 1])));
        }

        /// <summary>
        /// <para>Returns the <see cref="ushort" /> value of a array of 2 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="buffer">Values that shall be converted.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 2 bytes representing the <see cref="ushort" /> value.</returns>
        public static ushort FromBigEndianByteArrayAsUInt16(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the int value left
            if (buffer.Length - offset < 2)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the int value left

            return (ushort) ByteHelper.FromByteArrayAsUInt16(buffer.Skip(offset).Take(2).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// <para>Returns the <see cref="int" /> value of a array of 4 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="buffer">Array of bytes that contains 4 bytes representing the <see cref="int" /> value.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 4 bytes representing the <see cref="int" /> value.</returns>
        public static int FromByteArrayAsInt32(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the int value left
            if (buffer.Length - offset < 4)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the int value left

            return (int) (((((((((0 | buffer[offset + 0]) << 8) | buffer[offset + 1]) << 8) | buffer[offset + 2]) << 8) | buffer[offset + 3])));
        }

        /// <summary>
        /// <para>Returns the <see cref="int" /> value of a array of 4 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="buffer">Array of bytes that contains 4 bytes representing the <see cref="int" /> value.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 4 bytes representing the <see cref="int" /> value.</returns>
        public static int FromBigEndianByteArrayAsInt32(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the int value left
            if (buffer.Length - offset < 4)
            {
                throw new ArgumentException("buffer");
            }
            // << --

            return (int) ByteHelper.FromByteArrayAsInt32(buffer.Skip(offset).Take(4).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// <para>Returns the <see cref="uint" /> value of a array of 4 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="buffer">Array of bytes that contains 4 bytes representing the <see cref="uint" /> value.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 4 bytes representing the <see cref="uint" /> value.</returns>
        public static uint FromByteArrayAsUInt32(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the uint value left
            if (buffer.Length - offset < 4)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the uint value left

            return (uint) (((((((((0 | buffer[offset + 0]) << 8) | buffer[offset + 1]) << 8) | buffer[offset + 2]) << 8) | buffer[offset + 3])));
        }

        /// <summary>
        /// <para>Returns the <see cref="uint" /> value of a array of 4 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="buffer">Array of bytes that contains 4 bytes representing the <see cref="uint" /> value.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 4 bytes representing the <see cref="uint" /> value.</returns>
        public static uint FromBigEndianByteArrayAsUInt32(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the uint value left
            if (buffer.Length - offset < 4)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the uint value left

            return (uint) ByteHelper.FromByteArrayAsUInt32(buffer.Skip(offset).Take(4).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// <para>Returns the <see cref="long" /> value of a array of 8 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="buffer">Array of bytes that contains 8 bytes representing the <see cref="long" /> value.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 8 bytes representing the <see cref="long" /> value.</returns>
        public static long FromByteArrayAsInt64(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the long value left
            if (buffer.Length - offset < 8)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the long value left

            return (long) (((((((((((((((((0L | buffer[offset + 0]) << 8) | buffer[offset + 1]) << 8) | buffer[offset + 2]) << 8) | buffer[offset + 3]) << 8) | buffer[offset + 4]) << 8) | buffer[offset + 5]) << 8) | buffer[offset + 6]) << 8) | buffer[offset + 7])));
        }

        /// <summary>
        /// <para>Returns the <see cref="long" /> value of a array of 8 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="buffer">Array of bytes that contains 8 bytes representing the <see cref="long" /> value.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 8 bytes representing the <see cref="long" /> value.</returns>
        public static long FromBigEndianByteArrayAsInt64(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the long value left
            if (buffer.Length - offset < 8)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the long value left

            return (long) ByteHelper.FromByteArrayAsInt64(buffer.Skip(offset).Take(8).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// <para>Returns the <see cref="ulong" /> value of a array of 8 bytes ('MSB' ... 'LSB').</para>
        /// </summary>
        /// <param name="buffer">Array of bytes that contains 8 bytes representing the <see cref="ulong" /> value.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 8 bytes representing the <see cref="long" /> value.</returns>
        public static ulong FromByteArrayAsUInt64(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the ulong value left
            if (buffer.Length - offset < 8)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the ulong value left

            return (ulong) (((((((((((((((((0UL | buffer[offset + 0]) << 8) | buffer[offset + 1]) << 8) | buffer[offset + 2]) << 8) | buffer[offset + 3]) << 8) | buffer[offset + 4]) << 8) | buffer[offset + 5]) << 8) | buffer[offset + 6]) << 8) | buffer[offset + 7])));
        }

        /// <summary>
        /// <para>Returns the <see cref="long" /> value of a array of 8 bytes ('LSB' ... 'MSB').</para>
        /// </summary>
        /// <param name="buffer">Array of bytes that contains 8 bytes representing the <see cref="ulong" /> value.</param>
        /// <param name="offset">Offset where the conversion starts.</param>
        /// <returns>Array with 8 bytes representing the <see cref="long" /> value.</returns>
        public static ulong FromBigEndianByteArrayAsUInt64(byte[] buffer, int offset)
        {
            if (null == buffer)
            {
                throw new ArgumentException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentException("offset");
            }

            if (offset > buffer.Length - 1)
            {
                throw new ArgumentException("offset");
            }

            // >> -- Checks if there are byte arrays for the long value left
            if (buffer.Length - offset < 8)
            {
                throw new ArgumentException("buffer");
            }
            // << -- Checks if there are byte arrays for the long value left

            return (ulong) ByteHelper.FromByteArrayAsUInt64(buffer.Skip(offset).Take(8).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// <para>Converts a <see cref="byte"/> value into a string with binary characters.</para>
        /// </summary>
        /// <param name="n"><see cref="byte" /> value.</param>
        /// <returns>String with characters containing binary values ('0', '1').</returns>
        /// <remarks>
        /// <para>The highest final character represents the LSB (least significant bit), the lowest character is containing the MSB (most significant bit).</para>
        /// </remarks>
        public static string GetBinaryString (byte n) {
            char[] b = new char[8];
            int z = 7;
            for (int i = 0; i < 8; i++) {
                if ((n & (1<<i)) != 0)
                {
                    b[z] = '1';
                }
                else
                {
                    b[z] = '0';
                }
                --z;
            }
            return new string(b);
        }

        /// <summary>
        /// <para>Converts a <see cref="short"/> value into a string with binary characters.</para>
        /// </summary>
        /// <param name="n"><see cref="short" /> value.</param>
        /// <returns>String with characters containing binary values ('0', '1').</returns>
        /// <remarks>
        /// <para>The highest final character represents the LSB (least significant bit), the lowest character is containing the MSB (most significant bit).</para>
        /// </remarks>
        public static string GetBinaryString (short n) {
            char[] b = new char[16];
            int z = 15;
            for (int i = 0; i < 16; i++) {
                if ((n & (1<<i)) != 0)
                {
                    b[z] = '1';
                }
                else
                {
                    b[z] = '0';
                }
                --z;
            }
            return new string(b);
        }

        /// <summary>
        /// <para>Converts a <see cref="ushort"/> value into a string with binary characters.</para>
        /// </summary>
        /// <param name="n"><see cref="ushort" /> value.</param>
        /// <returns>String with characters containing binary values ('0', '1').</returns>
        /// <remarks>
        /// <para>The highest final character represents the LSB (least significant bit), the lowest character is containing the MSB (most significant bit).</para>
        /// </remarks>
        public static string GetBinaryString (ushort n) {
            char[] b = new char[16];
            int z = 15;
            for (int i = 0; i < 16; i++) {
                if ((n & (1<<i)) != 0)
                {
                    b[z] = '1';
                }
                else
                {
                    b[z] = '0';
                }
                --z;
            }
            return new string(b);
        }

        /// <summary>
        /// <para>Converts a <see cref="int"/> value into a string with binary characters.</para>
        /// </summary>
        /// <param name="n"><see cref="int" /> value.</param>
        /// <returns>String with characters containing binary values ('0', '1').</returns>
        /// <remarks>
        /// <para>The highest final character represents the LSB (least significant bit), the lowest character is containing the MSB (most significant bit).</para>
        /// </remarks>
        public static string GetBinaryString (int n) {
            char[] b = new char[32];
            int z = 31;
            for (int i = 0; i < 32; i++) {
                if ((n & (1<<i)) != 0)
                {
                    b[z] = '1';
                }
                else
                {
                    b[z] = '0';
                }
                --z;
            }
            return new string(b);
        }

        /// <summary>
        /// <para>Converts a <see cref="uint"/> value into a string with binary characters.</para>
        /// </summary>
        /// <param name="n"><see cref="uint" /> value.</param>
        /// <returns>String with characters containing binary values ('0', '1').</returns>
        /// <remarks>
        /// <para>The highest final character represents the LSB (least significant bit), the lowest character is containing the MSB (most significant bit).</para>
        /// </remarks>
        public static string GetBinaryString (uint n) {
            char[] b = new char[32];
            int z = 31;
            for (int i = 0; i < 32; i++) {
                if ((n & (1<<i)) != 0)
                {
                    b[z] = '1';
                }
                else
                {
                    b[z] = '0';
                }
                --z;
            }
            return new string(b);
        }

        /// <summary>
        /// <para>Converts a <see cref="long"/> value into a string with binary characters.</para>
        /// </summary>
        /// <param name="n"><see cref="long" /> value.</param>
        /// <returns>String with characters containing binary values ('0', '1').</returns>
        /// <remarks>
        /// <para>The highest final character represents the LSB (least significant bit), the lowest character is containing the MSB (most significant bit).</para>
        /// </remarks>
        public static string GetBinaryString (long n) {
            char[] b = new char[64];
            int z = 63;
            for (int i = 0; i < 64; i++) {
                if ((n & (1L<<i)) != 0)
                {
                    b[z] = '1';
                }
                else
                {
                    b[z] = '0';
                }
                --z;
            }
            return new string(b);
        }

        /// <summary>
        /// <para>Converts a <see cref="ulong"/> value into a string with binary characters.</para>
        /// </summary>
        /// <param name="n"><see cref="ulong" /> value.</param>
        /// <returns>String with characters containing binary values ('0', '1').</returns>
        /// <remarks>
        /// <para>The highest final character represents the LSB (least significant bit), the lowest character is containing the MSB (most significant bit).</para>
        /// </remarks>
        public static string GetBinaryString (ulong n) {
            char[] b = new char[64];
            int z = 63;
            for (int i = 0; i < 64; i++) {
                if ((n & (1UL<<i)) != 0)
                {
                    b[z] = '1';
                }
                else
                {
                    b[z] = '0';
                }
                --z;
            }
            return new string(b);
        }
    }
}
