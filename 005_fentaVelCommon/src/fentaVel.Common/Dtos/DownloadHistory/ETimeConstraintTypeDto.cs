/*
 * Data-contract enum of time constraint kinds: from, to or between date-times. FromDateTime is 0
 * and so is the default.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ETimeConstraintTypeDto
    {
        [EnumMember]
        FromDateTime,

        [EnumMember]
        ToDateTime,

        [EnumMember]
        BetweenDateTime
    }
}
