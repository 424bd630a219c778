using System;
using System.Security.Cryptography;
using System.Text;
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
                Assert.Equal(35, name.CryptedLength);
            }

            using (var crypter = CrypterFactory.DefaultCrypter())
            {
                var name = new DefaultSapFieldEncryptionDetailsProvider(crypter, "KNA1").GetDetailsForField("NAME1", 35);
                Assert.True(name.IsExportable);
                Assert.Equal(35, name.CryptedLength);
            }
        }

        [Fact]
        public void GetCrypter_RefusesLevelsThatAreNoPrivacyProtectionLevel()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => CrypterFactory.GetCrypter(1, ""));
            Assert.Throws<ArgumentOutOfRangeException>(() => CrypterFactory.GetCrypter(5, ""));
            Assert.Equal(3, CrypterFactory.GetCrypter(3, "").SecurityLevel);
        }

        [Fact]
        public void MaxCryptingLength_HoldsTheLongestCryptedValueOfTheField()
        {
            using (var aes = Aes.Create())
            {
                foreach (var length in new[] { 1, 5, 16, 35 })
                {
                    var widest = Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(new string('€', length)), aes.IV));
                    var plain = Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(new string('A', length)), aes.IV));
                    Assert.Equal(widest.Length, CryptingHelper.MaxCryptingLength(length));
                    Assert.True(plain.Length <= CryptingHelper.MaxCryptingLength(length));
                }
            }
        }
    }
}
