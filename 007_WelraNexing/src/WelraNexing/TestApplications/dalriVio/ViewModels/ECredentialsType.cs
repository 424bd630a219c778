/*
 * Names two credential kinds with explicit values 0 and 1; an unset property holds
 * UsernamePassword.
 */
namespace dalriVio.ViewModels
{
    public enum ECredentialsType
    {
        UsernamePassword = 0,
        Snc = 1
    }
}
