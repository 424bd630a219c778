namespace fentaVel.Common.Dtos.SapConnection
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The connection is reachable test result DataTransfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class SapConnectionIsReachableTestResultDto
    {
        /// <summary>
        /// Gets or sets FailureReason.
        /// </summary>
        [DataMember]
        public ESapConnectionIsReachableTestFailureReasonDto FailureReason { get; set; }

        /// <summary>
        /// Gets or sets ExceptionMessage.
        /// </summary>
        [DataMember]
        public string ExceptionMessage { get; set; }
    }
}
