/*
 * Maps the stored SNC mechanism to the model's mechanism enum for Kerberos5, Ntlm and Individual,
 * and throws ArgumentOutOfRangeException for anything else. Individual passes here but is rejected
 * later by SapCredentialsDetailsSncMechanismToSncMechanismConverter, which handles only Kerberos5
 * and Ntlm.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Model;
using System;

namespace fentaVel.SapConnection.Helper
{
    public static class CredentialsDetailsSncMechanismToSapCredentialsDetailsSncMechanismConverter
    {
        public static ESapCredentialsDetailsSncMechanism AsSapCredentialsSncMechanism(ECredentialsDetailsSncMechanism mechanism)
        {
            switch (mechanism)
            {
                case ECredentialsDetailsSncMechanism.Kerberos5:
                    return ESapCredentialsDetailsSncMechanism.Kerberos5;
                case ECredentialsDetailsSncMechanism.Ntlm:
                    return ESapCredentialsDetailsSncMechanism.Ntlm;
                case ECredentialsDetailsSncMechanism.Individual:
                    return ESapCredentialsDetailsSncMechanism.Individual;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mechanism), mechanism, null);
            }
        }
    }
}
