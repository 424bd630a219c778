/*
 * Maps each view-model SNC mechanism onto the same-named connection model member: Kerberos5, Ntlm
 * and Individual.
 */
using System;
using fentaVel.SapConnection.Model;
using dalriVio.ViewModels;

namespace dalriVio.Helper
{
    public static class SncMechanismToSapCredentialsDetailsSncMechanismConverter
    {
        #region Public Methods and Operators

        public static ESapCredentialsDetailsSncMechanism Convert(ESncMechanism mechanism)
        {
            switch (mechanism)
            {
                case ESncMechanism.Kerberos5:
                    return ESapCredentialsDetailsSncMechanism.Kerberos5;
                case ESncMechanism.Ntlm:
                    return ESapCredentialsDetailsSncMechanism.Ntlm;
                case ESncMechanism.Individual:
                    return ESapCredentialsDetailsSncMechanism.Individual;
                // Any other value, such as an integer cast to ESncMechanism, throws
                // ArgumentOutOfRangeException carrying the offending value, so an unknown
                // mechanism never silently becomes a default.
                default:
                    throw new ArgumentOutOfRangeException("mechanism", mechanism, null);
            }
        }

        #endregion
    }
}
