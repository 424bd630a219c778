/*
 * Maps the model SNC quality of protection onto the ERPConnect enum, using matching names for all
 * four levels: Authentification, Integrity, Privacy and Maximum. Any other value throws
 * ArgumentOutOfRangeException, which names the parameter and carries the value.
 */
using fentaVel.SapConnection.Model;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.Helper
{
    public static class SapCredentialsDetailsSncQualityOfProtectionToSncQualityOfProtectionConverter
    {
        public static SNCQualityOfProtection Convert(ESapCredentialsDetailsSncQualityOfProtection qualityOfProtection)
        {
            switch (qualityOfProtection)
            {
                case ESapCredentialsDetailsSncQualityOfProtection.Authentification:
                    return SNCQualityOfProtection.Authentification;
                case ESapCredentialsDetailsSncQualityOfProtection.Integrity:
                    return SNCQualityOfProtection.Integrity;
                case ESapCredentialsDetailsSncQualityOfProtection.Privacy:
                    return SNCQualityOfProtection.Privacy;
                case ESapCredentialsDetailsSncQualityOfProtection.Maximum:
                    return SNCQualityOfProtection.Maximum;
                default:
                    throw new ArgumentOutOfRangeException(nameof(qualityOfProtection), qualityOfProtection, null);
            }
        }
    }
}
