/*
 * Serializable data-contract enum of twelve license states: an initial state, two valid states,
 * seven invalid reasons, a changed serial and unknown.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.License
{
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ELicenseStateDto
    {
        [EnumMember]
        Initial,

        [EnumMember]
        Valid,

        [EnumMember]
        ValidUpgradePending,

        [EnumMember]
        Invalid,

        [EnumMember]
        InvalidLicense,

        [EnumMember]
        InvalidByHardware,

        [EnumMember]
        InvalidByMigration,

        [EnumMember]
        InvalidByUsers,

        [EnumMember]
        InvalidLicenseControl,

        [EnumMember]
        InvalidByExpiration,

        [EnumMember]
        SerialChanged,

        /// <summary>
        /// A member added here needs its own EnumMember attribute, because the DataContract
        /// serializer rejects enum values that lack one.
        /// </summary>
        [EnumMember]
        Unknown
    }
}
