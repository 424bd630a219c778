/*
 * Server details for direct connections, carrying only the system number.
 */
namespace fentaVel.SapConnection.Model
{
    public sealed class SapServerDetailsGatewayServerInfo : ISapServerDetailsInfo
    {
        #region SystemNumber

        public string SystemNumber { get; set; }

        #endregion
    }
}
