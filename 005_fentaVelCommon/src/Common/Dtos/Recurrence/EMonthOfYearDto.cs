/*
 * Months for recurrence settings, numbered from January at 0 to December at 11. DateTime.Month
 * runs from 1 to 12, so a conversion has to add one. For example, March is 2 here but month 3 in a
 * DateTime.
 */
using System;

namespace fentaVel.Common.Dtos.Recurrence
{
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EMonthOfYearDto
    {
        [EnumMember]
        January = 0,

        [EnumMember]
        February = 1,

        [EnumMember]
        March = 2,

        [EnumMember]
        April = 3,

        [EnumMember]
        May = 4,

        [EnumMember]
        June = 5,

        [EnumMember]
        July = 6,

        [EnumMember]
        August = 7,

        [EnumMember]
        September = 8,

        [EnumMember]
        October = 9,

        [EnumMember]
        November = 10,

        [EnumMember]
        December = 11
    }
}
