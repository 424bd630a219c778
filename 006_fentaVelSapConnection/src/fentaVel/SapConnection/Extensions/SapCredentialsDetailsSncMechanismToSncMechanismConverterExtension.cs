/*
 * Extension that turns the model SNC mechanism into the ERPConnect value; only Kerberos5 and Ntlm
 * are accepted.
 */
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.Extensions
{
    public static class SapCredentialsDetailsSncMechanismToSncMechanismConverterExtension
    {
        public static SNCMechanism Convert(this ESapCredentialsDetailsSncMechanism mechanism)
        {
            return SapCredentialsDetailsSncMechanismToSncMechanismConverter.Convert(mechanism);
        }
    }
}
