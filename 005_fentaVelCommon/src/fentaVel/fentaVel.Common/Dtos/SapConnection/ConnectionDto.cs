namespace fentaVel.Common.Dtos.SapConnection
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The Connection Data Transfer Object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class ConnectionDto
    {
        /// <summary>
        /// Gets or sets ObjectId.
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Gets or sets ConnectionType.
        /// </summary>
        [DataMember]
        public EConnectionTypeDto ConnectionType { get; set; }

        /// <summary>
        /// Gets or sets Description.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsLoadBalancing.
        /// </summary>
        [DataMember]
        public bool IsLoadBalancing { get; set; }

        /// <summary>
        /// Gets or sets ServerName.
        /// </summary>
        [DataMember]
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets SystemNumber.
        /// </summary>
        [DataMember]
        public string SystemNumber { get; set; }

        /// <summary>
        /// Gets or sets LogonGroup.
        /// </summary>
        [DataMember]
        public string LogonGroup { get; set; }

        /// <summary>
        /// Gets or sets Sid.
        /// </summary>
        [DataMember]
        public string Sid { get; set; }

        /// <summary>
        /// Gets or sets SapRouter.
        /// </summary>
        [DataMember]
        public string SapRouter { get; set; }

        /// <summary>
        /// Gets or sets InstallationNumber.
        /// </summary>
        [DataMember]
        public string InstallationNumber { get; set; }

        /// <summary>
        /// Gets or sets Credentials.
        /// </summary>
        [DataMember]
        public List<CredentialsDto> Credentials { get; set; }

        /// <summary>
        /// Gets or sets SelectedCredential.
        /// </summary>
        [DataMember]
        public CredentialsDto SelectedCredential { get; set; }

        /// <summary>
        /// Gets or sets RfcFunctionType.
        /// </summary>
        [DataMember]
        public ERfcFunctionTypeDto RfcFunctionType { get; set; }

        /// <summary>
        /// Gets or sets RfcFunctionName.
        /// </summary>
        [DataMember]
        public string RfcFunctionName { get; set; }

        /// <summary>
        /// Gets or sets VariableStringLength.
        /// </summary>
        [DataMember]
        public int VariableStringLength { get; set; }

        /// <summary>
        /// Gets or sets SecurityLevel.
        /// </summary>
        [DataMember]
        public int SecurityLevel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether UseConnectionWidePassword.
        /// </summary>
        [DataMember]
        public bool UseConnectionWidePassword { get; set; }

        /// <summary>
        /// Gets or sets ConnectionWidePassword.
        /// </summary>
        [DataMember]
        public string ConnectionWidePassword { get; set; }
    }
}
