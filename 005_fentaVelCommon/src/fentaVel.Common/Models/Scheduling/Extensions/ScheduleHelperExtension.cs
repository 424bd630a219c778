/*
 * Extension-method wrappers that forward to ScheduleHelper, so callers can write
 * schedule.CreateOrGetBrokenState() or snapshot.AsDownloadJob(requests). They add no logic of
 * their own; behaviour and exceptions are the helper's.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.Download;
using fentaVel.Common.Models.Download.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.Scheduling.Helper;
using fentaVel.Common.Models.Scheduling.Interfaces;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;

namespace fentaVel.Common.Models.Scheduling.Extensions
{
    public static class ScheduleHelperExtension
    {
        public static IScheduleStateBroken CreateOrGetBrokenState(this ISchedule schedule)
        {
            // May replace the schedule's state as a side effect.
            return ScheduleHelper.CreateOrGetBrokenState(schedule);
        }

        public static IDownloadDefinitionSnapshot AsDownloadJob(this IScheduleSnapshot schedule, IEnumerable<IDownloadRequestSnapshot> downloadRequests)
        {
            return ScheduleHelper.AsDownloadJob(schedule, downloadRequests);
        }
    }
}
