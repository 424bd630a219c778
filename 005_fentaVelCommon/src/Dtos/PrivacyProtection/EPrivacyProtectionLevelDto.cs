/*
 * Privacy protection levels exchanged by name. None is 0 and Pseudonymisation is set to 2, so
 * Anonymisation follows as 3 and Excluding as 4, and no member has the value 1.
 */
namespace fentaVel.Common.Dtos.PrivacyProtection
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EPrivacyProtectionLevelDto
    {
        [EnumMember]
        None,

        [EnumMember]
        Pseudonymisation = 2,

        [EnumMember]
        Anonymisation,

        [EnumMember]
        Excluding,
    }
}
