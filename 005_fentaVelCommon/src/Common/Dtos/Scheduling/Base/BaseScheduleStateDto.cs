/*
 * Serializable base of the schedule states. KnownType lets the serializer accept either the Ok or
 * the Broken subclass wherever this type is declared. StateType has no DataMember, so each
 * subclass derives it and it is not transmitted.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Scheduling.Base
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Models.Scheduling.Interfaces.IScheduleStateSnapshot"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    [KnownType(typeof(ScheduleStateOkDto))]
    [KnownType(typeof(ScheduleStateBrokenDto))]
    public abstract class BaseScheduleStateDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        public abstract EScheduleStateDto StateType { get; }
    }
}
