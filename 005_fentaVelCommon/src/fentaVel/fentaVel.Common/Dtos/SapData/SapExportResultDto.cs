namespace fentaVel.Common.Dtos.SapData
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The SAP export result Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class SapExportResultDto
    {
        /// <summary>
        /// Gets or sets FailureReason.
        /// </summary>
        [DataMember]
        public ESapExportResultFailureReasonDto FailureReason { get; set; }

        /// <summary>
        /// Gets or sets Start.
        /// </summary>
        [DataMember]
        public DateTime? Start { get; set; }

        /// <summary>
        /// Gets or sets End.
        /// </summary>
        [DataMember]
        public DateTime? End { get; set; }

        /// <summary>
        /// Gets or sets Records.
        /// </summary>
        [DataMember]
        public string[] Records { get; set; }

        /// <summary>
        /// Gets or sets ExceptionMessage.
        /// </summary>
        [DataMember]
        public string ExceptionMessage { get; set; }
    }
}
