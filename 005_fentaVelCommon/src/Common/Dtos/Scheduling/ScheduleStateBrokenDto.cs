/*
 * The broken schedule state. StateType is fixed to Broken, and the state carries a list of
 * records.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Scheduling.Base;

namespace fentaVel.Common.Dtos.Scheduling
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates.IScheduleStateBrokenSnapshot"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class ScheduleStateBrokenDto : BaseScheduleStateDto
    {
        public override EScheduleStateDto StateType => EScheduleStateDto.Broken;

        /// <summary>
        /// The serializer creates objects without running initializers, so Records can be null
        /// after deserialization when the element is absent.
        /// </summary>
        [DataMember]
        public List<ScheduleStateBrokenTypeRecordDto> Records { get; set; } = new List<ScheduleStateBrokenTypeRecordDto>();
    }
}
