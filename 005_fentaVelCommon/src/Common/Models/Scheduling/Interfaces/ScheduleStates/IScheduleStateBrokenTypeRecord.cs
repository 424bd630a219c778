/*
 * Editable record describing a broken schedule through a broken type, an error code and a nullable
 * Guid of a related object.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates
{
    public interface IScheduleStateBrokenTypeRecord : IEquatable<IScheduleStateBrokenTypeRecord>, Base.IScheduleObject, IContraVarianceConvertibleMutable<IScheduleStateBrokenTypeRecordSnapshot>, IConvertibleMutable<IScheduleStateBrokenTypeRecordSnapshot, IScheduleStateBrokenTypeRecord>
    {
        EScheduleStateBrokenType BrokenType { get; set; }

        EScheduleStateBrokenTypeError ErrorCode { get; set; }

        Guid? ErrorObjectId { get; set; }
    }
}
