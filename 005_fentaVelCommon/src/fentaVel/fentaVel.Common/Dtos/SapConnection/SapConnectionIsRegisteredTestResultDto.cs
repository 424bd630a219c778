namespace fentaVel.Common.Dtos.SapConnection
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Sap connection connection is registered test result Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://exporter-vendor.example")]
    [Serializable]
    public sealed class SapConnectionIsRegisteredTestResultDto
    {
        /// <summary>
        /// Gets or sets FailureReason.
        /// </summary>
        [DataMember]
        public ESapConnectionIsRegisteredTestFailureReasonDto FailureReason { get; set; }

        /// <summary>
        /// Gets or sets ExceptionMessage.
        /// </summary>
        [DataMember]
        public string ExceptionMessage { get; set; }
    }
}
