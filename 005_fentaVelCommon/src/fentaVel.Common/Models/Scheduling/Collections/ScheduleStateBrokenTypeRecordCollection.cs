/*
 * Collection of broken-state records in which only null counts as a missing value.
 * AreNullOrDefault returns true when the sequence itself is null or when any single record in it
 * is null.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;

namespace fentaVel.Common.Models.Scheduling.Collections
{
    public sealed class ScheduleStateBrokenTypeRecordCollection : BaseClassValuesCollectionImpl<IScheduleStateBrokenTypeRecord>
    {
        protected override bool IsNullOrDefault(ref IScheduleStateBrokenTypeRecord value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<IScheduleStateBrokenTypeRecord> values)
        {
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
