/*
 * Two ways a daily recurrence can be set: Workdays with value 0, also the default, and RepeatDays
 * with value 1. Both are exchanged by name.
 */
using System;

namespace fentaVel.Common.Dtos.Recurrence
{
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ERecurrenceDailySettingsDto
    {
        [EnumMember]
        Workdays = 0,

        [EnumMember]
        RepeatDays = 1
    }
}
