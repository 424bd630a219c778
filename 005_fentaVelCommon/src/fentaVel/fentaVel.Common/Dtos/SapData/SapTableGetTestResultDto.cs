namespace fentaVel.Common.Dtos.SapData
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Table get test result Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class SapTableGetTestResultDto
    {
        /// <summary>
        /// Gets or sets FailureReason.
        /// </summary>
        [DataMember]
        public ESapTableGetTestFailureReasonDto FailureReason { get; set; }

        /// <summary>
        /// Gets or sets ExceptionMessage.
        /// </summary>
        [DataMember]
        public string ExceptionMessage { get; set; }
    }
}
