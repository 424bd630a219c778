/*
 * Names two library choices with explicit values 0 and 1, which stay fixed if members are
 * reordered.
 */
namespace dalriVio.ViewModels
{
    public enum EConnectionLibraryType
    {
        NetweaverRfc = 0,
        ClassicRfc = 1
    }
}
