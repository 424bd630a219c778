/*
 * Picks the first, second or third month within a quarter, numbered 0 to 2, exchanged by name over
 * a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Recurrence
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EMonthInQuartalDto
    {
        [EnumMember]
        First = 0,

        [EnumMember]
        Second = 1,

        [EnumMember]
        Third = 2
    }
}
