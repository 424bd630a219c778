/*
 * Read-only base for schedule state snapshots, exposing the state kind and conversion back to
 * IScheduleState.
 */
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Scheduling.Interfaces.Base;

namespace fentaVel.Common.Models.Scheduling.Interfaces
{
    public interface IScheduleStateSnapshot : IScheduleObjectSnapshot, IContraVarianceConvertibleImmutable<IScheduleState>
    {
        EScheduleState StateType { get; }
    }
}
