/*
 * Selects which kind of details a credential holds: username/password or SNC.
 */
namespace fentaVel.Common.Models.SapConnection
{
    public enum ECredentialsDetailsType
    {
        UsernamePassword,
        Snc
    }
}
