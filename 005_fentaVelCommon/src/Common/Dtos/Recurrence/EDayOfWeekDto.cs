/*
 * Days of the week for recurrence settings, numbered from Monday at 0 to Sunday at 6.
 * System.DayOfWeek has Sunday at 0 and Monday at 1, so a plain cast between the two shifts every
 * day by one.
 */
using System;

namespace fentaVel.Common.Dtos.Recurrence
{
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EDayOfWeekDto
    {
        [EnumMember]
        Monday = 0,

        [EnumMember]
        Tuesday = 1,

        [EnumMember]
        Wednesday = 2,

        [EnumMember]
        Thursday = 3,

        [EnumMember]
        Friday = 4,

        [EnumMember]
        Saturday = 5,

        [EnumMember]
        Sunday = 6
    }
}
