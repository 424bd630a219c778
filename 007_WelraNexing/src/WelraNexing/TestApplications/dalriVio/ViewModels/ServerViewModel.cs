/*
 * Holds server settings as settable properties; Type defaults to GatewayServer (0) and
 * DetailsViewModel accepts any object.
 */
namespace dalriVio.ViewModels
{
    public sealed class ServerViewModel
    {
        #region Public Properties

        public string ServerAddress { get; set; }

        public string SapRouter { get; set; }

        public EServerType Type { get; set; }

        public object DetailsViewModel { get; set; }

        #endregion
    }
}
