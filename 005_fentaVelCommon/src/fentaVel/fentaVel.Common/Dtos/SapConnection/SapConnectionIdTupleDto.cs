namespace fentaVel.Common.Dtos.SapConnection
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The Sap Connection Id Tuple Data Transfer Object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class SapConnectionIdTupleDto
    {
        /// <summary>
        /// Gets or sets the Connection Id.
        /// </summary>
        [DataMember]
        public Guid ConnectionId { get; set; }

        /// <summary>
        /// Gets or sets the Credentials Id.
        /// </summary>
        [DataMember]
        public Guid CredentialsId { get; set; }
    }
}
