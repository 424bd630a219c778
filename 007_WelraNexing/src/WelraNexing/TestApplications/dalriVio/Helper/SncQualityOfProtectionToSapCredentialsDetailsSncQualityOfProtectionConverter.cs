/*
 * Maps the view-model SNC quality of protection onto the same-named connection model member. The
 * four handled levels are Authentification, Integrity, Privacy and Maximum, each passed straight
 * through to its counterpart.
 */
using System;
using fentaVel.SapConnection.Model;
using dalriVio.ViewModels;

namespace dalriVio.Helper
{
    public static class SncQualityOfProtectionToSapCredentialsDetailsSncQualityOfProtectionConverter
    {
        #region Public Methods and Operators

        public static ESapCredentialsDetailsSncQualityOfProtection Convert(
            ESncQualityOfProtection qualityOfProtection)
        {
            switch (qualityOfProtection)
            {
                case ESncQualityOfProtection.Authentification:
                    return ESapCredentialsDetailsSncQualityOfProtection.Authentification;
                case ESncQualityOfProtection.Integrity:
                    return ESapCredentialsDetailsSncQualityOfProtection.Integrity;
                case ESncQualityOfProtection.Privacy:
                    return ESapCredentialsDetailsSncQualityOfProtection.Privacy;
                case ESncQualityOfProtection.Maximum:
                    return ESapCredentialsDetailsSncQualityOfProtection.Maximum;
                // Any other value, for example an integer cast to the enum, throws
                // ArgumentOutOfRangeException with the parameter name and the rejected value, so
                // no protection level is ever guessed or defaulted.
                default:
                    throw new ArgumentOutOfRangeException(
                        "qualityOfProtection",
                        qualityOfProtection,
                        null);
            }
        }

        #endregion
    }
}
