using fentaVel.PrivacyProtection.Interfaces;

namespace fentaVel.PrivacyProtection
{
    /// <summary>
    /// A crypter at a privacy protection level.
    /// </summary>
    public sealed class Crypter : ICrypter
    {
        public Crypter(int securityLevel)
        {
            SecurityLevel = securityLevel;
        }

        #region SecurityLevel

        public int SecurityLevel { get; }

        #endregion

        #region Dispose

        /// <summary>
        /// Holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
