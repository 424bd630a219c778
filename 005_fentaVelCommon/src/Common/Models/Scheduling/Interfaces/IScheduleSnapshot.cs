/*
 * Read-only schedule that exposes its state and recurrence as snapshots. It adds a check for
 * whether a proposed update is allowed and a way to obtain the following schedule.
 */
using fentaVel.Common.Models.DownloadDataStructure.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces;
using fentaVel.Common.Models.Scheduling.Interfaces.Base;
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Interfaces
{
    public interface IScheduleSnapshot : IEquatable<IScheduleSnapshot>, IDownloadDefinitionDataStructureSnapshot, IScheduleObjectSnapshot, IImmutableObject, ISearchableObject<IImmutableObject>, IContraVarianceConvertibleImmutable<ISchedule>, IConvertibleImmutable<IScheduleSnapshot, ISchedule>
    {
        IScheduleStateSnapshot ScheduleState { get; }

        IRecurrenceSnapshot Recurrence { get; }

        bool CreateTableLayoutsOnly { get; }

        bool LimitDependencySize { get; }

        /// <summary>
        /// Returns None when nothing blocks the update; any other ScheduleUpdateCheckFailureReason
        /// member names the change that blocked it.
        /// </summary>
        ScheduleUpdateCheckFailureReason IsValidUpdate(IScheduleSnapshot newSchedule);

        IScheduleSnapshot GetFollowingSchedule();
    }
}
