namespace fentaVel.Common.Dtos.SapConnection
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Credential details username password Data Transfer Object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class CredentialsDetailsUsernamePasswordDto : BaseCredentialsDetailsDto
    {
        /// <summary>
        /// Gets or sets type.
        /// </summary>
        [DataMember]
        public override ECredentialsDetailsTypeDto Type
        {
            get
            {
                return ECredentialsDetailsTypeDto.UsernamePassword;
            }

            set
            {
                _ = value;
            }
        }

        /// <summary>
        /// Gets or sets Username.
        /// </summary>
        [DataMember]
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets Password.
        /// </summary>
        [DataMember]
        public string Password { get; set; }
    }
}
