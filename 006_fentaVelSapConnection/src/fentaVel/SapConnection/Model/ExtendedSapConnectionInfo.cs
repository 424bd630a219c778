/*
 * Mutable bundle of the connection settings, a table name for test downloads and the crypter.
 * Reading commands require one, and the encryption factory reads its Crypter.
 */
using fentaVel.PrivacyProtection.Interfaces;

namespace fentaVel.SapConnection.Model
{
    public sealed class ExtendedSapConnectionInfo
    {
        #region SapConnectionInfo

        public SapConnectionInfo SapConnectionInfo { get; set; }

        #endregion

        #region TestDownloadTablename

        public string TestDownloadTablename { get; set; }

        #endregion

        #region Crypter

        public ICrypter Crypter { get; set; }

        #endregion
    }
}
