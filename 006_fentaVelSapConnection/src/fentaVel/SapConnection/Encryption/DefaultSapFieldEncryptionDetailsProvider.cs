/*
 * Decides for each field of one table whether the field is on the privacy list, how long its
 * exported value must be and whether it may be exported at all, based on the crypter's security
 * level. Level 2 enlarges listed fields to the crypting length. Level 4 marks listed fields as not
 * exportable. Every other level leaves the field unchanged and exportable.
 */
using fentaVel.PrivacyProtection;
using fentaVel.PrivacyProtection.Interfaces;
using System;

namespace fentaVel.SapConnection.Encryption
{
    public sealed class DefaultSapFieldEncryptionDetailsProvider: ISapFieldEncryptionDetailsProvider
    {
        private const int CryptedSecurityLevel = 2;
        private const int FailingSecurityLevel = 4;

        public DefaultSapFieldEncryptionDetailsProvider(ICrypter crypter, string tablename)
        {
            if (crypter == null)
            {
                throw new ArgumentException(nameof(crypter));
            }
            if (string.IsNullOrWhiteSpace(tablename))
            {
                throw new ArgumentException(nameof(tablename));
            }

            Crypter = crypter;
            Tablename = tablename;
        }

        #region Crypter

        private ICrypter Crypter { get; }

        #endregion

        #region Tablename

        private string Tablename { get; }

        #endregion

        #region GetDetailsForField

        /// <summary>
        /// Worked cases for a listed field of length 10: at level 2 the result is (true,
        /// MaxCryptingLength(10), true), and at level 4 it is (true, 10, false). An unlisted field
        /// gives (false, 10, true) at any level.
        /// </summary>
        public SapFieldEncryptionDetails GetDetailsForField(string field, int fieldLength)
        {
            // has to be crypted?
            bool hasToBeCrypted = PrivacyProtectionListManager.Instance.ContainsField(Tablename, field);
            var isCryptMode = Crypter.SecurityLevel == CryptedSecurityLevel;
            var cryptedLength = hasToBeCrypted && isCryptMode ? CryptingHelper.MaxCryptingLength(fieldLength) : fieldLength;

            // is exportable?
            var cryptAndFailMode = Crypter.SecurityLevel == FailingSecurityLevel;
            var isExportable = !(cryptAndFailMode && hasToBeCrypted);
            return new SapFieldEncryptionDetails(hasToBeCrypted, cryptedLength, isExportable);
        }
        #endregion
    }

}
