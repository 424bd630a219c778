/*
 * Encrypts and decrypts bytes with AES-256 in CBC mode, using a key and IV derived by PBKDF2 from
 * a salt string. GenerateKey builds the passphrase from a table of character codes and uses the
 * SHA-256 hash of the salt as the PBKDF2 salt, with 1000 iterations. GetSymmetricCryptoProvider
 * turns that into a configured provider, which both cipher methods use, so the same salt always
 * yields the same key and IV.
 */
using System.Security.Cryptography;
using System.Text;

namespace fentaVel.Common.XmlParser.Base
{
    public abstract class BaseXmlParser
    {
        #region Constants

        /// <summary>
        /// GenerateKey appends these character codes in order to form the passphrase, so changing
        /// any entry changes every derived key.
        /// </summary>
        private static readonly int[] ArrayInts =
        {
            80, 76, 65, 67, 69, 72, 79, 76, 68, 69, 82, 95, 75, 69, 89
        };

        #endregion

        #region Helper Methods

        private static Rfc2898DeriveBytes GenerateKey(string salt)
        {
            var hashed = new SHA256Managed();
            hashed.Initialize();

            var sb = new StringBuilder();

            foreach (var a in ArrayInts)
            {
                sb.Append((char)a);
            }

            return new Rfc2898DeriveBytes(sb.ToString(), hashed.ComputeHash(Encoding.UTF8.GetBytes(salt)), 1000);
        }

        private static SymmetricAlgorithm GetSymmetricCryptoProvider(string salt)
        {
            var rfc2898 = GenerateKey(salt);
            var provider = new AesCryptoServiceProvider
            {
                KeySize = 256,
                BlockSize = 128,
                Mode = CipherMode.CBC
            };

            // The key is read before the IV from one PBKDF2 stream: 32 bytes (256/8), then the
            // next 16 bytes (128/8). Swapping the two calls changes both values.
            provider.Key = rfc2898.GetBytes(provider.KeySize / 8);
            provider.IV = rfc2898.GetBytes(provider.BlockSize / 8);

            return provider;
        }

        protected static byte[] DecryptSymmetric(byte[] toDecrypt, string salt)
        {
            using (var provider = GetSymmetricCryptoProvider(salt))
            {
                // TransformFinalBlock processes the whole buffer in one call and removes padding
                // at the end.
                return provider.CreateDecryptor().TransformFinalBlock(toDecrypt, 0, toDecrypt.Length);
            }
        }

        private static byte[] EncryptSymmetric(byte[] toEncrypt, string salt)
        {
            using (var provider = GetSymmetricCryptoProvider(salt))
            {
                return provider.CreateEncryptor().TransformFinalBlock(toEncrypt, 0, toEncrypt.Length);
            }
        }

        protected static string EncryptXmlString(string toEncrypt, object salt)
        {
            // Null is rejected before ToString is called. Any other object is used through its
            // text, so the int 42 and the string "42" give the same key.
            if (salt == null)
            {
                throw new System.ArgumentException("salt is null");
            }

            // The UTF-8 bytes are encrypted and the ciphertext is returned as Base64 text.
            return System.Convert.ToBase64String(EncryptSymmetric(Encoding.UTF8.GetBytes(toEncrypt), salt.ToString()));
        }

        #endregion
    }
}
