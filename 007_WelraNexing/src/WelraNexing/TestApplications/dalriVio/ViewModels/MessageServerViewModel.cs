/*
 * Holds LogonGroup and Sid as two settable strings with no checks, both null until set.
 */
namespace dalriVio.ViewModels
{
    public sealed class MessageServerViewModel
    {
        #region Public Properties

        public string LogonGroup { get; set; }

        public string Sid { get; set; }

        #endregion
    }
}
