/*
 * Two user types exchanged by name: Exporter (0, the default) and Windows (1).
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Usermanagement
{
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EUserTypeDto
    {
        [EnumMember]
        Exporter,

        [EnumMember]
        Windows
    }
}
