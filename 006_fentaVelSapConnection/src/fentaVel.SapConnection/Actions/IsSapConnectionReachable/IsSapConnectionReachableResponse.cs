/*
 * Wraps the reachability test result that the action returns.
 */
using fentaVel.Common.Models.SapConnection;

namespace fentaVel.SapConnection.Actions.IsSapConnectionReachable
{
    public class IsSapConnectionReachableResponse
    {
        public SapConnectionIsReachableTestResult Result { get; set; }
    }
}
