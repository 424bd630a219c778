/*
 * Read-only counterpart of IScheduleStateBroken that holds record snapshots. It declares
 * conversion both to the general IScheduleState and to the specific IScheduleStateBroken.
 */
using fentaVel.Common.Models.Interfaces;
using System.Collections.ObjectModel;
using System;

namespace fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates
{
    public interface IScheduleStateBrokenSnapshot : IEquatable<IScheduleStateBrokenSnapshot>, IScheduleStateSnapshot, IContraVarianceConvertibleImmutable<IScheduleState>, IContraVarianceConvertibleImmutable<IScheduleStateBroken>, IConvertibleImmutable<IScheduleStateBrokenSnapshot, IScheduleStateBroken>
    {
        ReadOnlyCollection<IScheduleStateBrokenTypeRecordSnapshot> Records { get; }
    }
}
