/*
 * Maps the stored SNC quality of protection to the model enum level by level, with
 * Authentification, Integrity, Privacy and Maximum each keeping their name. Any other value throws
 * ArgumentOutOfRangeException with the value attached.
 * SapCredentialsDetailsSncQualityOfProtectionToSncQualityOfProtectionConverter later maps the
 * model enum to the ERPConnect enum and accepts the same four names.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Model;
using System;

namespace fentaVel.SapConnection.Helper
{
    public static class CredentialsDetailsSncQualityOfProtectionToSapCredentialsDetailsSncQualityOfProtectionConverter
    {
        public static ESapCredentialsDetailsSncQualityOfProtection AsSapCredentialsDetailsSncQualityOfProtection(ECredentialsDetailsSncQualityOfProtection qualityOfProtection)
        {
            switch (qualityOfProtection)
            {
                case ECredentialsDetailsSncQualityOfProtection.Authentification:
                    return ESapCredentialsDetailsSncQualityOfProtection.Authentification;
                case ECredentialsDetailsSncQualityOfProtection.Integrity:
                    return ESapCredentialsDetailsSncQualityOfProtection.Integrity;
                case ECredentialsDetailsSncQualityOfProtection.Privacy:
                    return ESapCredentialsDetailsSncQualityOfProtection.Privacy;
                case ECredentialsDetailsSncQualityOfProtection.Maximum:
                    return ESapCredentialsDetailsSncQualityOfProtection.Maximum;
                default:
                    throw new ArgumentOutOfRangeException(nameof(qualityOfProtection), qualityOfProtection, null);
            }
        }
    }
}
