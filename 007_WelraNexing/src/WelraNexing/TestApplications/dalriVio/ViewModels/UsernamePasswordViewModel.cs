/*
 * Carries a username and a password as two settable strings, both null until set.
 */
namespace dalriVio.ViewModels
{
    public sealed class UsernamePasswordViewModel
    {
        #region Public Properties

        public string Username { get; set; }

        public string Password { get; set; }

        #endregion
    }
}
