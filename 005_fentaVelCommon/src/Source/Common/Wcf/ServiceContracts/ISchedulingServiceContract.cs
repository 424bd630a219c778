/*
 * Declares the WCF contract for schedules: reloading schedule data and listing, saving, updating
 * and deleting schedules, each keyed by a session Guid.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using fentaVel.Common.Dtos.Scheduling;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface ISchedulingServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void ReloadScheduleData(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<ScheduleDto> GetAllSchedules(Guid sessionId);

        /// <summary>
        /// Save and update both send the time zone as a separate string next to the ScheduleDto
        /// rather than inside it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveSchedule(Guid sessionId, ScheduleDto schedule, string timeZone);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void UpdateSchedule(Guid sessionId, ScheduleDto schedule, string timeZone);

        /// <summary>
        /// Deletes by schedule Guid alone, without the time zone that save and update need.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void DeleteSchedule(Guid sessionId, Guid scheduleId);
    }
}
