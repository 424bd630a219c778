namespace fentaVel.Common.Dtos.SapConnection
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The sap connection connection installation number result Data Transfer Object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class SapConnectionInstallationNumberExtractionResultDto
    {
        /// <summary>
        /// Gets or sets FailureReason.
        /// </summary>
        [DataMember]
        public ESapConnectionInstallationNumberExtractionFailureReasonDto FailureReason { get; set; }

        /// <summary>
        /// Gets or sets InstallationNumber.
        /// </summary>
        [DataMember]
        public string InstallationNumber { get; set; }

        /// <summary>
        /// Gets or sets ExceptionMessage.
        /// </summary>
        [DataMember]
        public string ExceptionMessage { get; set; }
    }
}
