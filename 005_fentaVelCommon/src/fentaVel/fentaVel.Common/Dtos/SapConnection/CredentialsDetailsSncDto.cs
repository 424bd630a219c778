namespace fentaVel.Common.Dtos.SapConnection
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Credential details snc Data Transfer Object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class CredentialsDetailsSncDto : BaseCredentialsDetailsDto
    {
        /// <summary>
        /// Gets or sets type.
        /// </summary>
        [DataMember]
        public override ECredentialsDetailsTypeDto Type
        {
            get
            {
                return ECredentialsDetailsTypeDto.Snc;
            }

            set
            {
                _ = value;
            }
        }

        /// <summary>
        /// Gets or sets Mechanism.
        /// </summary>
        [DataMember]
        public ECredentialsDetailsSncMechanismDto Mechanism { get; set; }

        /// <summary>
        /// Gets or sets QualityOfProtection.
        /// </summary>
        [DataMember]
        public ECredentialsDetailsSncQualityOfProtectionDto QualityOfProtection { get; set; }

        /// <summary>
        /// Gets or sets PartnerName.
        /// </summary>
        [DataMember]
        public string PartnerName { get; set; }

        /// <summary>
        /// Gets or sets LibraryPath.
        /// </summary>
        [DataMember]
        public string LibraryPath { get; set; }

        /// <summary>
        /// Gets or sets SncUsername.
        /// </summary>
        [DataMember]
        public string SncUsername { get; set; }

        /// <summary>
        /// Gets or sets SncPassword.
        /// </summary>
        [DataMember]
        public string SncPassword { get; set; }

        /// <summary>
        /// Gets or sets SncMyName.
        /// </summary>
        [DataMember]
        public string SncMyName { get; set; }
    }
}
