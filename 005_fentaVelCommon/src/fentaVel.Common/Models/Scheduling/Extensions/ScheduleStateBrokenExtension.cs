/*
 * Extension helpers on a broken schedule state: one searches its records for an error code and
 * object id pair, the other builds a factory record and appends it.
 */
using System;
using fentaVel.Common.Models.Scheduling;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;

namespace fentaVel.Common.Models.Scheduling.Extensions
{
    public static class ScheduleStateBrokenExtension
    {
        public static bool Contains(this IScheduleStateBroken brokenState, EScheduleStateBrokenTypeError errorCode, Guid? errorObjectId)
        {
            for (int i = 0; i < brokenState.Records.Count; i++)
            {
                var record = brokenState.Records[i];
                if (record.ErrorCode.Equals(errorCode))
                {
                    // A match needs both code and id to agree. A null id matches only a record
                    // whose id is also null, because Nullable Equals compares HasValue first.
                    if (record.ErrorObjectId.Equals(errorObjectId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Does not call Contains first, so calling it twice with the same values stores two
        /// records; callers that want unique records must check beforehand.
        /// </summary>
        public static void Add(this IScheduleStateBroken brokenState, EScheduleStateBrokenType brokenType, EScheduleStateBrokenTypeError brokenTypeError, Guid? errorObjectId)
        {
            var record = SchedulingFactory.ScheduleStateBrokenTypeRecord();
            record.BrokenType = brokenType;
            record.ErrorCode = brokenTypeError;
            record.ErrorObjectId = errorObjectId;
            brokenState.Add(record);
        }
    }
}
