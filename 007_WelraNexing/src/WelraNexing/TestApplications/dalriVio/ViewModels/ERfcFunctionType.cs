/*
 * Names three function kinds with explicit values 0 to 2; an unset property holds Standard.
 */
namespace dalriVio.ViewModels
{
    public enum ERfcFunctionType
    {
        Standard = 0,
        Extended = 1,
        Three = 2
    }
}
