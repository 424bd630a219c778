/*
 * Two ways a monthly recurrence can be set: FixDayInMonth (0, the default) or FluentDayInMonth
 * (1). Both are exchanged by name over a data contract.
 */
using System;

namespace fentaVel.Common.Dtos.Recurrence
{
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ERecurrenceMonthlySettingsDto
    {
        [EnumMember]
        FixDayInMonth = 0,

        [EnumMember]
        FluentDayInMonth = 1
    }
}
