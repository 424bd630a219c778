/*
 * Builds the field encryption details provider for one table after checking that the connection
 * info is present and the table name is not blank. The provider receives the info's Crypter, and
 * the provider's own null check throws if that Crypter is missing.
 */
using fentaVel.SapConnection.Model;
using System;

namespace fentaVel.SapConnection.Encryption
{
    public static class SapFieldEncryptionDetailsProviderFactory
    {
        public static ISapFieldEncryptionDetailsProvider Create(ExtendedSapConnectionInfo extendedSapConnectionInfo, string tablename)
        {
            if (extendedSapConnectionInfo == null)
            {
                throw new ArgumentException(nameof(extendedSapConnectionInfo));
            }
            if (string.IsNullOrWhiteSpace(tablename))
            {
                throw new ArgumentException(nameof(tablename));
            }
            return new DefaultSapFieldEncryptionDetailsProvider(extendedSapConnectionInfo.Crypter, tablename);
        }
    }
}
