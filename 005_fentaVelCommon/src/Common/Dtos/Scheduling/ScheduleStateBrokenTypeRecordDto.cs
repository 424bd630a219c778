/*
 * One record of a broken schedule: its own id, the kind of breakage, an error code and,
 * optionally, the id of a related object. ErrorObjectId is nullable, so that id may be absent.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Scheduling
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates.IScheduleStateBrokenTypeRecordSnapshot"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class ScheduleStateBrokenTypeRecordDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public EScheduleStateBrokenTypeDto BrokenType { get; set; }

        [DataMember]
        public EScheduleStateBrokenTypeErrorDto ErrorCode { get; set; }

        [DataMember]
        public Guid? ErrorObjectId { get; set; }
    }
}
