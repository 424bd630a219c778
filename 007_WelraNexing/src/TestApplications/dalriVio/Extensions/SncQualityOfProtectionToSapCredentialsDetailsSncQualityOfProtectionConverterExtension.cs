/*
 * Extension form of the SNC quality-of-protection conversion, so an ESncQualityOfProtection value
 * can call Convert() directly. It delegates to the Helper converter, which throws
 * ArgumentOutOfRangeException for any unmapped value.
 */
using fentaVel.SapConnection.Model;
using dalriVio.Helper;
using dalriVio.ViewModels;

namespace dalriVio.Extensions
{
    public static class SncQualityOfProtectionToSapCredentialsDetailsSncQualityOfProtectionConverterExtension
    {
        #region Public Methods and Operators

        public static ESapCredentialsDetailsSncQualityOfProtection Convert(
            this ESncQualityOfProtection qualityOfProtection)
        {
            return SncQualityOfProtectionToSapCredentialsDetailsSncQualityOfProtectionConverter.Convert(
                    qualityOfProtection);
        }

        #endregion
    }
}
