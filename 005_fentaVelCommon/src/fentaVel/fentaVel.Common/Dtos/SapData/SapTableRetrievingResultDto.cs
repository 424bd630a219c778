namespace fentaVel.Common.Dtos.SapData
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The Sap Table Get query Data Transfer Object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class SapTableRetrievingResultDto
    {
        /// <summary>
        /// Gets or sets FailureReason.
        /// </summary>
        [DataMember]
        public ESapTableRetrievingFailureReasonDto FailureReason { get; set; }

        /// <summary>
        /// Gets or sets Table.
        /// </summary>
        [DataMember]
        public SapTableDto Table { get; set; }

        /// <summary>
        /// Gets or sets ExceptionMessage.
        /// </summary>
        [DataMember]
        public string ExceptionMessage { get; set; }
    }
}
