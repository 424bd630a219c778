/*
 * Data-contract enum of target formats with the fixed numbers 0 to 4, Acl through Sqlite, so each
 * format keeps its integer value.
 */
namespace fentaVel.Common.Dtos
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ETargetFormatDto
    {
        [EnumMember]
        Acl = 0,

        [EnumMember]
        AuditExchange = 1,

        [EnumMember]
        Csv = 2,

        [EnumMember]
        MsSql = 3,

        [EnumMember]
        Sqlite = 4,
    }
}
