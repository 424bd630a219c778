/*
 * Two ways a quarterly recurrence can be set: FixDayInQuartal (0, the default) or
 * FluentDayInQuartal (1). Both are exchanged by name over a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Recurrence
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ERecurrenceQuarterlySettingsDto
    {
        [EnumMember]
        FixDayInQuartal = 0,

        [EnumMember]
        FluentDayInQuartal = 1,
    }
}
