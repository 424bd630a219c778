/*
 * Tiers a privacy protection setting can belong to: None (0, the default), Global (1), Connection
 * (2) and User (3), exchanged by name over a data contract.
 */
namespace fentaVel.Common.Dtos.PrivacyProtection
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EPrivacyProtectionTierDto
    {
        [EnumMember]
        None,

        [EnumMember]
        Global,

        [EnumMember]
        Connection,

        [EnumMember]
        User,
    }
}
