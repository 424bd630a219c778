/*
 * Groups the library type, server and credentials view models; an unset LibraryType is
 * NetweaverRfc (0), and both references start null.
 */
namespace dalriVio.ViewModels
{
    public sealed class SapConnectionViewModel
    {
        #region Public Properties

        public EConnectionLibraryType LibraryType { get; set; }

        public ServerViewModel ServerViewModel { get; set; }

        public CredentialsViewModel CredentialsViewModel { get; set; }

        #endregion
    }
}
