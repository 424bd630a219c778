/*
 * Kinds of broken schedule state. Error is the only member and has value 0, so an unset field of
 * this type also reads as Error.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Scheduling
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Entities.Scheduling.EScheduleStateBrokenType"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EScheduleStateBrokenTypeDto
    {
        [EnumMember]
        Error
    }
}
