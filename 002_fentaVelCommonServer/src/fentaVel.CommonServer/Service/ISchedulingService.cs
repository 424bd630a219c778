/*
 * Contract for schedules: reload the schedule data, list schedules, delete one by id, and save or
 * update a schedule with a time zone string passed beside the snapshot.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Scheduling.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface ISchedulingService
    {
        void ReloadScheduleData(Guid sessionId);

        List<IScheduleSnapshot> GetAllSchedules(Guid sessionId);

        void SaveSchedule(Guid sessionId, IScheduleSnapshot schedule, string timeZone);

        void UpdateSchedule(Guid sessionId, IScheduleSnapshot schedule, string timeZone);

        void DeleteSchedule(Guid sessionId, Guid scheduleId);
    }
}
