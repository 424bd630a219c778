/*
 * Names three SNC mechanisms with explicit values 0 to 2; an unset property holds Kerberos5.
 */
namespace dalriVio.ViewModels
{
    public enum ESncMechanism
    {
        Kerberos5 = 0,
        Ntlm = 1,
        Individual = 2
    }
}
