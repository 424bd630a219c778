/*
 * Holds a single settable SystemNumber string with no format check; it starts null.
 */
namespace dalriVio.ViewModels
{
    public sealed class GatewayServerViewModel
    {
        #region Public Properties

        public string SystemNumber { get; set; }

        #endregion
    }
}
