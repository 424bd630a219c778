/*
 * SAP client and logon language plus one credentials details object, which is either the SNC
 * variant or the username/password variant.
 */
namespace fentaVel.SapConnection.Model
{
    public sealed class SapCredentialsInfo
    {
        #region Client

        public string Client { get; set; }

        #endregion

        #region Language

        public string Language { get; set; }

        #endregion

        #region CredentialsDetails

        public ISapCredentialsDetailsInfo CredentialsDetails { get; set; }

        #endregion
    }
}
