/*
 * Inputs for retrieving a SAP table: a connection snapshot, a privacy protection level, the table
 * name and whether to retry after a lost connection. ToString includes the connection's own string
 * form.
 */
using fentaVel.Common.Extensions;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.Models.SapData {
    public sealed class SapTableRetrievingParameters {

        public SapTableRetrievingParameters(IConnectionSnapshot connection, int privacyProtectionLevel, string tablename, bool connectionLostRetry) {
            Connection = connection;
            PrivacyProtectionLevel = privacyProtectionLevel;
            Tablename = tablename;
            ConnectionLostRetry = connectionLostRetry;
        }

        /// <summary>
        /// Connection is the only property with a public setter, so callers can swap the connection
        /// after construction while the other values stay fixed.
        /// </summary>
        public IConnectionSnapshot Connection { get; set; }
        public int PrivacyProtectionLevel { get; }
        public string Tablename { get; }
        public bool ConnectionLostRetry { get; }

        public override string ToString() {
            return $"{nameof(SapTableRetrievingParameters)}[" +
                   $"{nameof(Connection)}={Connection}," +
                   $"{nameof(PrivacyProtectionLevel)}={PrivacyProtectionLevel}," +
                   $"{nameof(Tablename)}={Tablename}," +
                   $"{nameof(ConnectionLostRetry)}={ConnectionLostRetry}]";
        }
    }
}
