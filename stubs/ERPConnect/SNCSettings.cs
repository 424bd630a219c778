// Stand-in for ERPConnect.SNCSettings (ERPConnect, a commercial SAP RFC client, is not served).
// The in-memory SAP system offers no SNC logon: R3Connection.Open refuses SNC without user and password.
namespace ERPConnect
{
    /// <summary>
    /// The SNC (secure network communication) settings of a connection.
    /// </summary>
    public sealed class SNCSettings
    {
        public bool Enabled { get; set; }

        public string PartnerName { get; set; }

        public SNCQualityOfProtection QualityOfProtection { get; set; }

        public string LibraryPath { get; set; }

        public string OwnName { get; set; }

        public SNCMechanism Mechanism { get; set; }
    }
}
