/*
 * Holds logon settings as plain settable properties; DetailsViewModel is typed object, so any
 * object can be stored there.
 */
namespace dalriVio.ViewModels
{
    public sealed class CredentialsViewModel
    {
        #region Public Properties

        public string Client { get; set; }

        public string Language { get; set; }

        public ECredentialsType Type { get; set; }

        public object DetailsViewModel { get; set; }

        #endregion
    }
}
