/*
 * SNC quality-of-protection levels, ordered so Maximum has the highest value.
 */
namespace fentaVel.Common.Models.SapConnection
{
    public enum ECredentialsDetailsSncQualityOfProtection
    {
        Authentification,
        Integrity,
        Privacy,
        Maximum
    }
}
