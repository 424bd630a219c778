/*
 * Two ways a yearly recurrence can be set: FixDayInYear (0, the default) or FluentDayInYear (1).
 * Both are exchanged by name.
 */
using System;

namespace fentaVel.Common.Dtos.Recurrence
{
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ERecurrenceYearlySettingsDto
    {
        [EnumMember]
        FixDayInYear = 0,

        [EnumMember]
        FluentDayInYear = 1
    }
}
