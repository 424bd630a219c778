namespace fentaVel.Common.Dtos.SapConnection
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The credentials Data Transfer Object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class CredentialsDto
    {
        /// <summary>
        /// Gets or sets Id.
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Gets or sets Owner Id.
        /// </summary>
        [DataMember]
        public Guid OwnerId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsGlobal.
        /// </summary>
        [DataMember]
        public bool IsGlobal { get; set; }

        /// <summary>
        /// Gets or sets TestDownloadTablename.
        /// </summary>
        [DataMember]
        public string TestDownloadTablename { get; set; }

        /// <summary>
        /// Gets or sets Client.
        /// </summary>
        [DataMember]
        public string Client { get; set; }

        /// <summary>
        /// Gets or sets Language.
        /// </summary>
        [DataMember]
        public string Language { get; set; }

        /// <summary>
        /// Gets or sets full details
        /// </summary>
        [DataMember]
        public BaseCredentialsDetailsDto CredentialsDetails { get; set; }
    }
}
