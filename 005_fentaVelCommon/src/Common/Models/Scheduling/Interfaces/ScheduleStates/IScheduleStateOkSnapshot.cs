/*
 * The immutable "ok" schedule state, equatable with its own kind, that declares conversion to both
 * the general IScheduleState and the specific IScheduleStateOk mutable types.
 */
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates
{
    public interface IScheduleStateOkSnapshot : IEquatable<IScheduleStateOkSnapshot>, IScheduleStateSnapshot, IContraVarianceConvertibleImmutable<IScheduleState>, IContraVarianceConvertibleImmutable<IScheduleStateOk>, IConvertibleImmutable<IScheduleStateOkSnapshot, IScheduleStateOk>
    {
    }
}
