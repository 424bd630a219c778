/*
 * Plain user name and password credentials, used when the stored credentials type is
 * UsernamePassword.
 */
namespace fentaVel.SapConnection.Model
{
    public sealed class SapCredentialsDetailsUsernamePasswordInfo : ISapCredentialsDetailsInfo
    {
        #region Username

        public string Username { get; set; }

        #endregion

        #region Password

        public string Password { get; set; }

        #endregion
    }
}
