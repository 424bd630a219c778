/*
 * A schedule state is either Ok (0, the default of an unset field) or Broken (1), exchanged by
 * name over a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Scheduling
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Entities.Scheduling.EScheduleState"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EScheduleStateDto
    {
        [EnumMember]
        Ok,

        [EnumMember]
        Broken
    }
}
