/*
 * The mutable "ok" schedule state, equatable with its own kind and convertible to and from
 * IScheduleStateOkSnapshot, with no members of its own.
 */
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates
{
    public interface IScheduleStateOk : IEquatable<IScheduleStateOk>, IScheduleState, IContraVarianceConvertibleMutable<IScheduleStateOkSnapshot>, IConvertibleMutable<IScheduleStateOkSnapshot, IScheduleStateOk>
    {
    }
}
