/*
 * Two options exchanged by name over a data contract: AtOnce with value 0, which is also the
 * default, and Deferred with value 1.
 */
using System;

namespace fentaVel.Common.Dtos.Recurrence
{
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ERecurrenceNoneSettingsDto
    {
        [EnumMember]
        AtOnce = 0,

        [EnumMember]
        Deferred = 1
    }
}
