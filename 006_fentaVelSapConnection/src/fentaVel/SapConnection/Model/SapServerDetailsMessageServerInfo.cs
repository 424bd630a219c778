/*
 * Server details carrying logon group and Sid; when present, they make IsLoadBalancing true.
 */
namespace fentaVel.SapConnection.Model
{
    public sealed class SapServerDetailsMessageServerInfo : ISapServerDetailsInfo
    {
        public string LogonGroup { get; set; }

        public string Sid { get; set; }
    }
}
