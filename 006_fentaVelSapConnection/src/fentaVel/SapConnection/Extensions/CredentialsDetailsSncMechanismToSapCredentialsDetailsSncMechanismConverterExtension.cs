/*
 * Extension form of the SNC mechanism mapping into the model enum. Kerberos5, Ntlm and Individual
 * map across, and any other value throws ArgumentOutOfRangeException.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Extensions
{
    public static class CredentialsDetailsSncMechanismToSapCredentialsDetailsSncMechanismConverterExtension
    {
        public static ESapCredentialsDetailsSncMechanism AsSapCredentialsSncMechanism(this ECredentialsDetailsSncMechanism mechanism)
        {
            return CredentialsDetailsSncMechanismToSapCredentialsDetailsSncMechanismConverter.AsSapCredentialsSncMechanism(mechanism);
        }
    }
}
