using fentaVel.Common.Models.PrivacyProtection;
using fentaVel.PrivacyProtection.Interfaces;

namespace fentaVel.PrivacyProtection
{
    /// <summary>
    /// Creates crypters.
    /// </summary>
    public static class CrypterFactory
    {
        #region DefaultCrypter

        /// <summary>
        /// A crypter without privacy protection (level <see cref="EPrivacyProtectionLevel.None"/>).
        /// </summary>
        public static ICrypter DefaultCrypter()
        {
            return GetCrypter((int)EPrivacyProtectionLevel.None, string.Empty);
        }

        #endregion

        #region GetCrypter

        /// <summary>
        /// A crypter at <paramref name="securityLevel"/>, a value of <see cref="EPrivacyProtectionLevel"/>.
        /// </summary>
        /// <param name="securityLevel">The privacy protection level.</param>
        /// <param name="password">The password the crypted values are keyed with; the wrapper crypts no value itself
        /// (it only tells which fields get crypted and how wide they become), so it keeps no password.</param>
        public static ICrypter GetCrypter(int securityLevel, string password)
        {
            return new Crypter(securityLevel);
        }

        #endregion
    }
}
