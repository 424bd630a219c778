/*
 * Recurrence periods from None (0) through Daily, Weekly, Monthly and Quarterly to Yearly (5).
 * Because None is 0, it is also what an unset field of this type holds.
 */
using System;

namespace fentaVel.Common.Dtos.Recurrence
{
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ERecurrenceTypeDto
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Daily = 1,

        [EnumMember]
        Weekly = 2,

        [EnumMember]
        Monthly = 3,

        [EnumMember]
        Quarterly = 4,

        [EnumMember]
        Yearly = 5
    }
}
