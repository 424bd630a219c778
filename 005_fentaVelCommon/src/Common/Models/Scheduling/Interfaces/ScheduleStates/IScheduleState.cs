/*
 * Base for editable schedule states; StateType is read-only, so a state object keeps its kind.
 */
using fentaVel.Common.Models.Scheduling.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Interfaces
{
    public interface IScheduleState : IScheduleObject, IContraVarianceConvertibleMutable<IScheduleStateSnapshot>
    {
        EScheduleState StateType { get; }
    }
}
