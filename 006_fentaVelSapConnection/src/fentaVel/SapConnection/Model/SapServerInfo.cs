/*
 * Server address, optional SAP router string, and the details object whose type decides between a
 * gateway and a message server connection.
 */
namespace fentaVel.SapConnection.Model
{
    public sealed class SapServerInfo
    {
        #region ServerAddress

        public string ServerAddress { get; set; }

        #endregion

        #region SapRouter

        public string SapRouter { get; set; }

        #endregion

        #region ServerDetails

        public ISapServerDetailsInfo ServerDetails { get; set; }

        #endregion
    }
}
