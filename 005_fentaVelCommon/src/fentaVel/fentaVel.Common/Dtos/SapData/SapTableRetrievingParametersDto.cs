namespace fentaVel.Common.Dtos.SapData
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.SapConnection;

    /// <summary>
    /// The sap table retrieving parameters Data Transfer Object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class SapTableRetrievingParametersDto
    {
        /// <summary>
        /// Gets or sets Connection.
        /// </summary>
        [DataMember]
        public ConnectionDto Connection { get; set; }

        /// <summary>
        /// Gets or sets PrivacyProtectionLevel.
        /// </summary>
        [DataMember]
        public int PrivacyProtectionLevel { get; set; }

        /// <summary>
        /// Gets or sets Tablename.
        /// </summary>
        [DataMember]
        public string Tablename { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ConnectionLostRetry.
        /// </summary>
        [DataMember]
        public bool ConnectionLostRetry { get; set; }
    }
}
