/*
 * Read-only form of IScheduleStateBrokenTypeRecord with the same three values; ErrorObjectId is a
 * nullable Guid, so readers must handle a missing value.
 */
using fentaVel.Common.Models.Scheduling.Interfaces.Base;
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates
{
    public interface IScheduleStateBrokenTypeRecordSnapshot : IEquatable<IScheduleStateBrokenTypeRecordSnapshot>, IScheduleObjectSnapshot, IContraVarianceConvertibleImmutable<IScheduleStateBrokenTypeRecord>, IConvertibleImmutable<IScheduleStateBrokenTypeRecordSnapshot, IScheduleStateBrokenTypeRecord>
    {
        EScheduleStateBrokenType BrokenType { get; }

        EScheduleStateBrokenTypeError ErrorCode { get; }

        Guid? ErrorObjectId { get; }
    }
}
