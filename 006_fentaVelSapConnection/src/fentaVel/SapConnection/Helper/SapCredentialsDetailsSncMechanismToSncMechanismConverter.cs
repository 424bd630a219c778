/*
 * Maps the model SNC mechanism to ERPConnect, with Kerberos5 becoming Kerberos and Ntlm becoming
 * Ntlm. Individual and any other value throw ArgumentOutOfRangeException here.
 */
using fentaVel.SapConnection.Model;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.Helper
{
    public static class SapCredentialsDetailsSncMechanismToSncMechanismConverter
    {
        public static SNCMechanism Convert(ESapCredentialsDetailsSncMechanism mechanism)
        {
            switch (mechanism)
            {
                case ESapCredentialsDetailsSncMechanism.Kerberos5:
                    return SNCMechanism.Kerberos;
                case ESapCredentialsDetailsSncMechanism.Ntlm:
                    return SNCMechanism.Ntlm;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mechanism), mechanism, null);
            }
        }
    }
}
