/*
 * Empty parameter object with only a no-argument constructor; it carries no data.
 */
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;

namespace fentaVel.Common.Models.SapData
{
    public sealed class ConnectForExportParameters
    {
        #region ConstructorsEmptyConstructor
        public ConnectForExportParameters()
        {
            
        }
        #endregion Constructors
    }
}
