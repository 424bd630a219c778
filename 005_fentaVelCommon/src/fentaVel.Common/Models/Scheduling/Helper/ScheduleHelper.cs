/*
 * Schedule helpers used by the extension wrappers. One moves a schedule into the Broken state, or
 * returns its existing broken state, so that error records can be added to it. The other turns a
 * schedule snapshot and its download requests into an immutable download definition.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Download;
using fentaVel.Common.Models.Download.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Scheduling.Interfaces;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;

namespace fentaVel.Common.Models.Scheduling.Helper
{
    public static class ScheduleHelper
    {
        public static IScheduleStateBroken CreateOrGetBrokenState(ISchedule schedule)
        {
            if (schedule.ScheduleState.StateType == EScheduleState.Broken)
            {
                // An existing broken state is returned as it is, so its records are kept and new
                // ones accumulate.
                return (IScheduleStateBroken)schedule.ScheduleState;
            }
            // Only an Ok state may be converted; any other state type throws an ExporterException
            // with the state name as detail.
            if (schedule.ScheduleState.StateType != EScheduleState.Ok)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.SchedulingServiceExternalScheduleUpdateEventInvalidStateType,
                    schedule.ScheduleState.StateType.ToString());
            }

            //Set to broken and return the created object.
            var scheduleStateBroken = SchedulingFactory.ScheduleStateBroken();
            // The new state is attached before it is returned, so records added to the returned
            // object appear on the schedule.
            schedule.ScheduleState = scheduleStateBroken;
            return scheduleStateBroken;
        }

        public static IDownloadDefinitionSnapshot AsDownloadJob(IScheduleSnapshot schedule, IEnumerable<IDownloadRequestSnapshot> downloadRequests)
        {
            var downloadJob = DownloadFactory.DownloadDefinition();
            downloadJob.ScheduleId = schedule.ScheduleId;
            downloadJob.OwnerId = schedule.OwnerId;
            downloadJob.Name = schedule.Name;
            downloadJob.Slots = schedule.Slots;
            downloadJob.TargetFormatExportSettings = schedule.TargetFormatExportSettings.AsMutable();
            // Each request snapshot is converted to a mutable object, and the whole list is added
            // in one call.
            downloadJob.Add(downloadRequests.Select(x => x.ToMutableObject()).ToList());
            // Layout-only schedules get a Limited record limit of exactly 1.
            if (schedule.CreateTableLayoutsOnly)
            {
                var downloadRecordsLimitation = DownloadFactory.DownloadRecordsLimitation();
                downloadRecordsLimitation.Limit = 1;
                downloadRecordsLimitation.LimitType = EDownloadRecordLimitType.Limited;
                downloadJob.RecordsLimitation = downloadRecordsLimitation;
            }

            // Sets RepositoryConditionSize to 100 only when requested; otherwise the factory's
            // default value stays.
            if (schedule.LimitDependencySize)
            {
                downloadJob.RepositoryConditionSize = 100;
            }

            // The mutable definition is frozen into a snapshot before it is returned.
            return downloadJob.ToImmutable();
        }
    }
}
