/*
 * Complete settings for opening an SAP connection: library type, RFC function type and name,
 * variable string length, and the server and credential sections.
 */
namespace fentaVel.SapConnection.Model
{
    public sealed class SapConnectionInfo
    {
        #region VariableStringLength

        public const int DefaultVariableStringLength = 256;

        /// <summary>
        /// Defaults to 256 unless a caller overrides it.
        /// </summary>
        public int VariableStringLength { get; set; } = DefaultVariableStringLength;

        #endregion

        #region ctor

        public SapConnectionInfo()
        {
            // Server and Credentials are get-only and created here, so they are never null and
            // callers fill in their properties.
            Server = new SapServerInfo();
            Credentials = new SapCredentialsInfo();
        }

        #endregion

        #region IsLoadBalancing

        /// <summary>
        /// Derived rather than stored: it is true only when the server details object is a message
        /// server entry, and null details give false.
        /// </summary>
        public bool IsLoadBalancing => Server.ServerDetails is SapServerDetailsMessageServerInfo;

        #endregion

        #region LibraryType

        public ESapConnectionInfoLibraryType LibraryType { get; set; }

        #endregion

        #region Server

        public SapServerInfo Server { get; }

        #endregion

        #region Credentials

        public SapCredentialsInfo Credentials { get; }

        #endregion

        #region FunctionType

        public ESapRfcFunctionType RfcFunctionType { get; set; }

        #endregion

        #region RfcFunctionName

        public string RfcFunctionName { get; set; }

        #endregion
    }
}
