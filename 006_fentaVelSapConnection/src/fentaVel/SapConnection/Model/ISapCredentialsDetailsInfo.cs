/*
 * Declares an interface with no members, so implementing it adds no obligations.
 */
namespace fentaVel.SapConnection.Model
{
    public interface ISapCredentialsDetailsInfo
    {
    }
}
