/*
 * Holds the mutable connection parsed from JSON; HandleRequest turns it into an immutable snapshot
 * before use.
 */
using fentaVel.Common.Models.SapConnection;
using static fentaVel.Common.Models.SapConnection.ConnectionFactory;

namespace fentaVel.SapConnection.Actions.GetSapInstallationNumber
{
    public class GetSapInstallationNumberRequest
    {
        public ConnectionImpl Connection { get; set; }
    }
}
