/*
 * Compile-time defaults for a connection's settings, named after the matching IConnection
 * properties, so a new connection starts from these values.
 */
namespace fentaVel.Common.Models.SapConnection.DefaultValues
{
    public static class ConnectionDefaultValues
    {
        public const string RfcFunctionName = "/SELDELOR/RFC_SAPCONNECTOR";
        public const ERfcFunctionType RfcFunctionType = ERfcFunctionType.Three;
        public const EConnectionType ConnectionType = EConnectionType.ClassicRfc;
        public const int SecurityLevel = 0;
        public const bool UseConnectionWidePassword = false;
        /// <summary>
        /// Null pairs with the false flag above, so by default no connection-wide password is set.
        /// </summary>
        public const string ConnectionWidePassword = null;
        public const int VariableStringLength = 256;
    }
}
