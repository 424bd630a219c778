/*
 * Mechanisms an SNC credential can use; Kerberos5 is the zero value.
 */
namespace fentaVel.Common.Models.SapConnection
{
    public enum ECredentialsDetailsSncMechanism
    {
        Kerberos5,
        Ntlm,
        Individual
    }
}
