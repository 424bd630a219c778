/*
 * Holds the mutable connection parsed from JSON; it is snapshotted before testing.
 */
using fentaVel.Common.Models.SapConnection;
using static fentaVel.Common.Models.SapConnection.ConnectionFactory;

namespace fentaVel.SapConnection.Actions.IsSapConnectionReachable
{
    public class IsSapConnectionReachableRequest
    {
        public ConnectionImpl Connection { get; set; }
    }
}
