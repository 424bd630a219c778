/*
 * Checks DefaultSapFieldEncryptionDetailsProvider on table KNA1 under three crypters from
 * CrypterFactory. At level 2, NAME1 is crypted, exportable and widened to
 * CryptingHelper.MaxCryptingLength(35), while KUNNR stays plain at 10. At level 4, NAME1 is
 * refused for export. The default crypter keeps NAME1 exportable at its plain 35.
 */
using System;
using fentaVel.PrivacyProtection;
using fentaVel.SapConnection.Encryption;
using Xunit;

namespace fentaVel.Tests.SapConnection
{
    public sealed class PrivacyProtectionTests
    {
        [Fact]
        public void GetDetailsForField_CryptsListedFieldAtLevel2_RefusesItAtLevel4()
        {
            using (var crypter = CrypterFactory.GetCrypter(2, ""))
            {
                var provider = new DefaultSapFieldEncryptionDetailsProvider(crypter, "KNA1");
                var name = provider.GetDetailsForField("NAME1", 35);
                Assert.True(name.HasToBeCrypted);
                Assert.True(name.IsExportable);
                Assert.Equal(CryptingHelper.MaxCryptingLength(35), name.CryptedLength);

                var customer = provider.GetDetailsForField("KUNNR", 10);
                Assert.False(customer.HasToBeCrypted);
                Assert.True(customer.IsExportable);
                Assert.Equal(10, customer.CryptedLength);
            }

            using (var crypter = CrypterFactory.GetCrypter(4, ""))
            {
                var name = new DefaultSapFieldEncryptionDetailsProvider(crypter, "KNA1").GetDetailsForField("NAME1", 35);
                Assert.False(name.IsExportable);
                // A field refused at level 4 keeps its plain length, 35, not the crypted width it
                // had at level 2.
                Assert.Equal(35, name.CryptedLength);
            }

            using (var crypter = CrypterFactory.DefaultCrypter())
            {
                var name = new DefaultSapFieldEncryptionDetailsProvider(crypter, "KNA1").GetDetailsForField("NAME1", 35);
                Assert.True(name.IsExportable);
                Assert.Equal(35, name.CryptedLength);
            }
        }
    }
}
