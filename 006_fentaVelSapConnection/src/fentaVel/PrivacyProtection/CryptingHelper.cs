namespace fentaVel.PrivacyProtection
{
    /// <summary>
    /// Sizes of crypted values.
    /// </summary>
    public static class CryptingHelper
    {
        /// <summary>
        /// A character takes at most 3 bytes in UTF-8 (a .NET char is one UTF-16 unit).
        /// </summary>
        private const int MaxBytesPerCharacter = 3;

        /// <summary>
        /// The AES block size in bytes.
        /// </summary>
        private const int BlockSize = 16;

        #region MaxCryptingLength

        /// <summary>
        /// The most characters a crypted value of a field of <paramref name="length"/> characters takes: the value is
        /// crypted as fentaVel crypts (AES over its UTF-8 bytes, padded to whole blocks, PKCS7 always adding one)
        /// and written in Base64 (4 characters for every 3 bytes begun).
        /// </summary>
        public static int MaxCryptingLength(int length)
        {
            int cryptedBytes = (length * MaxBytesPerCharacter / BlockSize + 1) * BlockSize;

            return (cryptedBytes + 2) / 3 * 4;
        }

        #endregion
    }
}
