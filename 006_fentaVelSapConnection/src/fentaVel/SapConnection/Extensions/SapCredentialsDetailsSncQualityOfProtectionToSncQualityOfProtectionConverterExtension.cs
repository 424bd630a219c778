/*
 * Extension that turns the model SNC quality of protection into the ERPConnect value, mapping the
 * four levels by name and throwing for anything else.
 */
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.Extensions
{
    public static class SapCredentialsDetailsSncQualityOfProtectionToSncQualityOfProtectionConverterExtension
    {
        public static SNCQualityOfProtection Convert(this ESapCredentialsDetailsSncQualityOfProtection qualityOfProtection)
        {
            return SapCredentialsDetailsSncQualityOfProtectionToSncQualityOfProtectionConverter.Convert(qualityOfProtection);
        }
    }
}
