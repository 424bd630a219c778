namespace prilaTor.Helper
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// <para>Class that provides helper methods for evaluating the byte order mark at the beginning of strings.</para>
    /// </summary>
    public static class ByteOrderMark
    {
        #region Definition of string constants with the names of known byte order marks
        /// <summary>
        /// <para>Value to indicate the 8-bit (UTF8) encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string Utf8         = "UTF-8";

        /// <summary>
        /// <para>Value to indicate the big endian 16-bit (UTF16) encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string Utf16Be      = "UTF-16 BE";

        /// <summary>
        /// <para>Value to indicate the little endian 16-bit (UTF16) encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string Utf16Le      = "UTF-16 LE";

        /// <summary>
        /// <para>Value to indicate the big endian 32-bit (UTF32) encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string Utf32Be      = "UTF-32 BE";

        /// <summary>
        /// <para>Value to indicate the little endian 32-bit (UTF32) encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string Utf32Le      = "UTF-32 LE";

        /// <summary>
        /// <para>Value to indicate the 7-bit (UTF7) encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string Utf7         = "UTF-7";

        /// <summary>
        /// <para>Value to indicate the 8-bit (UTF1) encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string Utf1         = "UTF-1";

        /// <summary>
        /// <para>Value to indicate the EBCDIC Friendly (UTF-EBCDIC) encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string UtfEbcdic    = "UTF-EBCDIC";

        /// <summary>
        /// <para>Value to indicate the Standard Compression Scheme for Unicode (SCSU) encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string Scsu         = "SCSU";

        /// <summary>
        /// <para>Value to indicate the Binary Ordered Compression for Unicode, Version 1 (BOCU-1) encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string Bocu1        = "BOCU-1";

        /// <summary>
        /// <para>Value to indicate the GB18030 encoding scheme for Unicode characters.</para>
        /// </summary>
        public const string Gb18030      = "GB 18030";
        #endregion


        #region Definition of (private) read only fields
        /// <summary>
        /// <para>Contains a list of bytes that indicate the 8-bit (UTF8) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Utf8Bytes       = { 0xEF, 0xBB, 0xBF };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the big endian 16-bit (UTF16) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Utf16BeBytes    = { 0xFE, 0xFF };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the little endian 16-bit (UTF16) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Utf16LeBytes    = { 0xFF, 0xFE };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the big endian 32-bit (UTF32) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Utf32BeBytes    = { 0x00, 0x00, 0xFE, 0xFF };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the little endian 32-bit (UTF32) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Utf32LeBytes    = { 0xFF, 0xFE, 0x00, 0x00 };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the 7-bit (UTF7) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Utf738Bytes     = { 0x2B, 0x2F, 0x76, 0x38 };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the 7-bit (UTF7) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Utf739Bytes     = { 0x2B, 0x2F, 0x76, 0x39 };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the 7-bit (UTF7) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Utf72BBytes     = { 0x2B, 0x2F, 0x76, 0x2B };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the 7-bit (UTF7) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Utf72FBytes     = { 0x2B, 0x2F, 0x76, 0x2F };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the 8-bit (UTF1) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Utf1Bytes       = { 0xF7, 0x64, 0x4C };

        /// <summary>
        /// <para>Contains a list of bytes that aindicate the EBCDIC Friendly (UTF-EBCDIC) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  UtfEbcdicBytes  = { 0xDD, 0x49, 0x66, 0x73 };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the Standard Compression Scheme for Unicode (SCSU) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  ScsuBytes       = { 0x0E, 0xFE, 0xFF };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the Binary Ordered Compression for Unicode, Version 1 (BOCU-1) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Bocu1Bytes      = { 0xFB, 0xEE, 0x28 };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the Binary Ordered Compression for Unicode, Version 1 (BOCU-1) encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Bocu1OptionalBytes = { 0xFB, 0xEE, 0x28, 0xFF };

        /// <summary>
        /// <para>Contains a list of bytes that indicate the GB18030 encoding scheme for Unicode characters.</para>
        /// </summary>
        private static readonly byte[]  Gb18030Bytes    = { 0x84, 0x31, 0x95, 0x33 };

        #endregion


        #region Private helper methods
        private static bool StartsWithBytes(IList<byte> bytesToCheck, IList<byte> startsWithBytes)
        {
            if (bytesToCheck == null || bytesToCheck.Count == 0 || startsWithBytes == null || startsWithBytes.Count == 0)
            {
                throw new ArgumentException();
            }

            if (bytesToCheck.Count < startsWithBytes.Count)
            {
                return false;
            }

            for (int pos = 0; pos < startsWithBytes.Count; pos++)
            {
                if (bytesToCheck[pos] != startsWithBytes[pos])
                {
                    return false;
                }
            }

            return true;
        }
        #endregion


        #region Public methods for retrieving encoding and bytes to skip
        /// <summary>
        /// <para>Returns the name of the encoding that matches the byte order mark provided as parameter.</para>
        /// </summary>
        /// <param name="bytes">The bytes that represent a byte order mark.</param>
        /// <returns>String with the name of the encoding or <see langword="null" /> if the bytes in the parameter didn't contain a byte order mark.</returns>
        /// <exception cref="ArgumentException">Thrown if parameter is <see langword="null" /> or an empty collection.</exception>
        public static string GetEncoding(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
            {
                throw new ArgumentException();
            }

            // >> -- "Utf8Bytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf8Bytes))
            {
                return ByteOrderMark.Utf8;
            }
            // << -- "Utf8Bytes"


            // >> -- "Utf16BeBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf16BeBytes))
            {
                return ByteOrderMark.Utf16Be;
            }
            // << -- "Utf16BeBytes"


            // >> -- "Utf32LeBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf32LeBytes))
            {
                return ByteOrderMark.Utf32Le;
            }
            // << -- "Utf32LeBytes"


            // >> -- "Utf16LeBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf16LeBytes))
            {
                return ByteOrderMark.Utf16Le;
            }
            // << -- "Utf16LeBytes"


            // >> -- "Utf32BeBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf32BeBytes))
            {
                return ByteOrderMark.Utf32Be;
            }
            // << -- "Utf32BeBytes"


            // >> -- "Utf7xBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf738Bytes) ||
                StartsWithBytes(bytes, ByteOrderMark.Utf739Bytes) ||
                StartsWithBytes(bytes, ByteOrderMark.Utf72BBytes) ||
                StartsWithBytes(bytes, ByteOrderMark.Utf72FBytes)
               )
            {
                return ByteOrderMark.Utf7;
            }
            // << -- "Utf7xBytes"


            // >> -- "Utf1Bytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf1Bytes))
            {
                return ByteOrderMark.Utf1;
            }
            // << -- "Utf1Bytes"


            // >> -- "UtfEbcdicBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.UtfEbcdicBytes))
            {
                return ByteOrderMark.UtfEbcdic;
            }
            // << -- "UtfEbcdicBytes"


            // >> -- "ScsuBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.ScsuBytes))
            {
                return ByteOrderMark.Scsu;
            }
            // << -- "ScsuBytes"


            // >> -- "Bocu1Bytes", "Bocu1OptionalBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Bocu1Bytes) ||
                StartsWithBytes(bytes, ByteOrderMark.Bocu1OptionalBytes)
               )
            {
                return ByteOrderMark.Bocu1;
            }
            // << -- "Bocu1Bytes", "Bocu1OptionalBytes"


            // >> -- "Gb18030Bytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Gb18030Bytes))
            {
                return ByteOrderMark.Gb18030;
            }
            // << -- "Gb18030Bytes"


            return null;
        }

        /// <summary>
        /// <para>Returns the amount of bytes that should be skipped when a stream shall be read without the byte order mark.</para>
        /// </summary>
        /// <param name="bytes">The bytes that represents byte order mark.</param>
        /// <returns>Amount bytes that should be skipped, if any.</returns>
        /// <exception cref="ArgumentException">Thrown if parameter is <see langword="null" /> or an empty collection.</exception>
        public static int GetBytesToSkip(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
            {
                throw new ArgumentException();
            }

            // >> -- "Utf8Bytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf8Bytes))
            {
                return ByteOrderMark.Utf8Bytes.Length;
            }
            // << -- "Utf8Bytes"


            // >> -- "Utf16BeBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf16BeBytes))
            {
                return ByteOrderMark.Utf16BeBytes.Length;
            }
            // << -- "Utf16BeBytes"


            // >> -- "Utf32LeBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf32LeBytes))
            {
                return ByteOrderMark.Utf32LeBytes.Length;
            }
            // << -- "Utf32LeBytes"


            // >> -- "Utf16LeBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf16LeBytes))
            {
                return ByteOrderMark.Utf16LeBytes.Length;
            }
            // << -- "Utf16LeBytes"


            // >> -- "Utf32BeBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf32BeBytes))
            {
                return ByteOrderMark.Utf32BeBytes.Length;
            }
            // << -- "Utf32BeBytes"


            // >> -- "Utf738Bytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf738Bytes))
            {
                return ByteOrderMark.Utf738Bytes.Length;
            }
            // << -- "Utf738Bytes"


            // >> -- "Utf739Bytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf739Bytes))
            {
                return ByteOrderMark.Utf739Bytes.Length;
            }
            // << -- "Utf739Bytes"


            // >> -- "Utf72BBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf72BBytes))
            {
                return ByteOrderMark.Utf72BBytes.Length;
            }
            // << -- "Utf72BBytes"


            // >> -- "Utf72FBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf72FBytes))
            {
                return ByteOrderMark.Utf72FBytes.Length;
            }
            // << -- "Utf72FBytes"


            // >> -- "Utf1Bytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Utf1Bytes))
            {
                return ByteOrderMark.Utf1Bytes.Length;
            }
            // << -- "Utf1Bytes"


            // >> -- "UtfEbcdicBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.UtfEbcdicBytes))
            {
                return ByteOrderMark.UtfEbcdicBytes.Length;
            }
            // << -- "UtfEbcdicBytes"


            // >> -- "ScsuBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.ScsuBytes))
            {
                return ByteOrderMark.ScsuBytes.Length;
            }
            // << -- "ScsuBytes"


            // >> -- "Bocu1Bytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Bocu1Bytes))
            {
                return ByteOrderMark.Bocu1Bytes.Length;
            }
            // << -- "Bocu1Bytes"


            // >> -- "Bocu1OptionalBytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Bocu1OptionalBytes))
            {
                return ByteOrderMark.Bocu1OptionalBytes.Length;
            }
            // << -- "Bocu1OptionalBytes"


            // >> -- "Gb18030Bytes"
            if (StartsWithBytes(bytes, ByteOrderMark.Gb18030Bytes))
            {
                return ByteOrderMark.Gb18030Bytes.Length;
            }
            // << -- "Gb18030Bytes"


            return 0;
        }

        /// <summary>
        /// <para>Tries to evaluate the byte order mark from the next bytes of the stream and sets the position after the byte order mark, if found.</para>
        /// </summary>
        /// <param name="stream">Stream that shall be checked for a byte order mark.</param>
        /// <exception cref="ArgumentException">Thrown if stream is <see langword="null" /> or does not meet the requirements for seeking within its range.</exception>
        /// <remarks>
        /// <para>The position at the stream is set back to its original value if no byte order mark was found.</para>
        /// </remarks>
        public static void SkipByteOrderMark(Stream stream)
        {
            if (stream == null || stream.CanRead == false || stream.CanSeek == false)
            {
                throw new ArgumentException();
            }

            long startPosition          = stream.Position;
            byte[] firstFourBytes       = new byte[ByteOrderMark.MaxByteReadNecessary];

            // >> -- Read the first four bytes
            if (stream.Read(firstFourBytes, 0, ByteOrderMark.MaxByteReadNecessary) != ByteOrderMark.MaxByteReadNecessary)
            {
                stream.Position = startPosition;
                return;
            }
            // --

            // >> -- Check if there is a byte order mark
            int bytesToSkip = ByteOrderMark.GetBytesToSkip(firstFourBytes);
            // --

            // >> -- Set position after byte order mark
            stream.Position = startPosition + bytesToSkip;
            // --
        }
        #endregion

        /// <summary>
        /// <para>Specifies the maximum amount of bytes that must be read to determine if there are any of the byte order mark that are checked by this class.</para>
        /// </summary>
        public const int MaxByteReadNecessary = 4;
    }
}
