/*
 * Wraps the extraction result that the action returns.
 */
using fentaVel.Common.Models.SapConnection;

namespace fentaVel.SapConnection.Actions.GetSapInstallationNumber
{
    public class GetSapInstallationNumberResponse
    {
        public SapConnectionInstallationNumberExtractionResult Result { get; set; }
    }
}
