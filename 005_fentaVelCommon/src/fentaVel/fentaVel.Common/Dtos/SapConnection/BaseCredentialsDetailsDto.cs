namespace fentaVel.Common.Dtos.SapConnection
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The base credential details Data Transfer Object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [KnownType(typeof(CredentialsDetailsSncDto))]
    [KnownType(typeof(CredentialsDetailsUsernamePasswordDto))]
    public abstract class BaseCredentialsDetailsDto
    {
        /// <summary>
        /// Gets or sets Type.
        /// </summary>
        [DataMember]
        public abstract ECredentialsDetailsTypeDto Type { get; set; }

        /// <summary>
        /// Gets or sets Id.
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }
    }
}
