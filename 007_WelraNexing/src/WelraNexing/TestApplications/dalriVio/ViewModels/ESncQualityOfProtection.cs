/*
 * Names four protection levels with explicit values 0 to 3; an unset property holds
 * Authentification.
 */
namespace dalriVio.ViewModels
{
    public enum ESncQualityOfProtection
    {
        Authentification = 0,
        Integrity = 1,
        Privacy = 2,
        Maximum = 3
    }
}
