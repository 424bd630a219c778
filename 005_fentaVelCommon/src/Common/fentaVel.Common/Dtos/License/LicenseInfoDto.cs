/*
 * Carries the detailed terms of a license as a data contract. These are the identity and hardware
 * key, creation, activation and expiry dates, version numbers, user counts per role, system and
 * slot counts, and the allowed sources and target formats.
 */
using fentaVel.Common.Dtos.Usermanagement;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.License
{
    [Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class LicenseInfoDto
    {
        /// <summary>
        /// Starts every collection empty so that objects built in code can be filled at once.
        /// DataContractSerializer does not call this constructor on deserialization, so those
        /// collections then reflect the payload.
        /// </summary>
        public LicenseInfoDto()
        {
            Users = new Dictionary<EUserRoleDto, Int32>();
            RegisteredSystems = new List<String>();
            Sources = new List<String>();
            TargetFormats = new List<ETargetFormatDto>();
        }

        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public Boolean IsInitLicenseInfo { get; set; }

        [DataMember]
        public String Serial { get; set; }

        [DataMember]
        public String HardwareKey { get; set; }

        [DataMember]
        public DateTime CreationDate { get; set; }

        [DataMember]
        public DateTime ActivationDate { get; set; }

        /// <summary>
        /// A plain DateTime with no time-zone handling in this type.
        /// </summary>
        [DataMember]
        public DateTime ExpirationDate { get; set; }

        [DataMember]
        public Boolean HasPrivacyProtection { get; set; }

        [DataMember]
        public Int32 MajorVersion { get; set; }

        [DataMember]
        public Int32 MinorVersion { get; set; }

        /// <summary>
        /// Maps each user role to a count. Dictionary keys are unique, so each role appears at most
        /// once.
        /// </summary>
        [DataMember]
        public Dictionary<EUserRoleDto, Int32> Users { get; set; }

        [DataMember]
        public Int32 SystemCount { get; set; }

        [DataMember]
        public List<String> RegisteredSystems { get; set; }

        [DataMember]
        public Int32 Slots { get; set; }

        /// <summary>
        /// Stored independently of Slots and SystemCount, and nothing here derives one from the
        /// others.
        /// </summary>
        [DataMember]
        public Int32 SlotsPerSystem { get; set; }

        [DataMember]
        public List<String> Sources { get; set; }

        [DataMember]
        public List<ETargetFormatDto> TargetFormats { get; set; }
    }
}
