/*
 * Immutable result of a per-field encryption lookup. It carries whether the field is on the
 * privacy list, the column length to use and whether export is allowed.
 */
namespace fentaVel.SapConnection.Encryption
{
    public sealed class SapFieldEncryptionDetails
    {
        public SapFieldEncryptionDetails(bool hasToBeCrypted, int cryptedLength, bool isExportable)
        {
            HasToBeCrypted = hasToBeCrypted;
            CryptedLength = cryptedLength;
            IsExportable = isExportable;
        }

        #region HasToBeCrypted

        public bool HasToBeCrypted { get; }

        #endregion

        #region CryptedLength

        public int CryptedLength { get; }

        #endregion

        #region IsExportable

        public bool IsExportable { get; }

        #endregion

        #region ToString

        /// <summary>
        /// Produces a single diagnostic line such as
        /// SapFieldEncryptionDetails[HasToBeCrypted=True,CryptedLength=10,IsExportable=False], with
        /// bool values printed as True or False.
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(SapFieldEncryptionDetails)}[" +
                   $"{nameof(HasToBeCrypted)}={HasToBeCrypted}," +
                   $"{nameof(CryptedLength)}={CryptedLength}," +
                   $"{nameof(IsExportable)}={IsExportable}]";
        }
        #endregion
    }

}
