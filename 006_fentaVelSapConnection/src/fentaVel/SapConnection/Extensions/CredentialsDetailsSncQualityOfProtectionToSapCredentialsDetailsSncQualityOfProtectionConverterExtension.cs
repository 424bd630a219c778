/*
 * Extension form of the SNC quality-of-protection mapping into the model enum. The four levels
 * Authentification, Integrity, Privacy and Maximum map one-to-one, and anything else throws
 * ArgumentOutOfRangeException.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Extensions
{
    public static class CredentialsDetailsSncQualityOfProtectionToSapCredentialsDetailsSncQualityOfProtectionConverterExtension
    {
        public static ESapCredentialsDetailsSncQualityOfProtection AsSapCredentialsDetailsSncQualityOfProtection(this ECredentialsDetailsSncQualityOfProtection qualityOfProtection)
        {
            return CredentialsDetailsSncQualityOfProtectionToSapCredentialsDetailsSncQualityOfProtectionConverter.AsSapCredentialsDetailsSncQualityOfProtection(qualityOfProtection);
        }
    }
}
