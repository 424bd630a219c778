/*
 * The healthy schedule state. It adds no data and only reports the StateType Ok, which is computed
 * rather than serialized.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Scheduling.Base;

namespace fentaVel.Common.Dtos.Scheduling
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates.IScheduleStateOkSnapshot"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class ScheduleStateOkDto : BaseScheduleStateDto
    {
        public override EScheduleStateDto StateType => EScheduleStateDto.Ok;
    }
}
