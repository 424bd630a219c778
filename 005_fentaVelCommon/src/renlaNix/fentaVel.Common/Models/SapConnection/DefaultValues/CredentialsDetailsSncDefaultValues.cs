/*
 * Defaults for SNC credential details: Kerberos5 as the mechanism and Maximum, the last listed
 * quality-of-protection value.
 */
namespace fentaVel.Common.Models.SapConnection.DefaultValues
{
    public static class CredentialsDetailsSncDefaultValues
    {
        public const ECredentialsDetailsSncMechanism Mechanism = ECredentialsDetailsSncMechanism.Kerberos5;
        public const ECredentialsDetailsSncQualityOfProtection QualityOfProtection = ECredentialsDetailsSncQualityOfProtection.Maximum;
    }
}
