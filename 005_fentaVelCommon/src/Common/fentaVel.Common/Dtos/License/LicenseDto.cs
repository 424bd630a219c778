/*
 * Carries one license record, made up of its id, its state, its serial and a nested LicenseInfoDto
 * with the detailed terms, along with an init-license flag.
 */
using fentaVel.Common.Dtos.Usermanagement;
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.License
{
    [Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class LicenseDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public Boolean IsInitLicense { get; set; }

        [DataMember]
        public ELicenseStateDto LicenseState { get; set; }

        [DataMember]
        public String Serial { get; set; }

        [DataMember]
        public LicenseInfoDto LicenseInfo { get; set; }
    }
}
