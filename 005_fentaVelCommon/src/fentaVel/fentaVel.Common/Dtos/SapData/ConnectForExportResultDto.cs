namespace fentaVel.Common.Dtos.SapData
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The connect for export result Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class ConnectForExportResultDto
    {
        /// <summary>
        /// Gets or sets FailureReason.
        /// </summary>
        [DataMember]
        public EConnectForExportFailureReasonDto FailureReason { get; set; }

        /// <summary>
        /// Gets or sets ExceptionMessage.
        /// </summary>
        [DataMember]
        public string ExceptionMessage { get; set; }
    }
}
