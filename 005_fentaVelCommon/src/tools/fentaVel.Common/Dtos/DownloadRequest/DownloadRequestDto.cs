using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request dto
        /// </summary>
        public DownloadRequestDto()
        {
            Packages = new List<DownloadRequestPackageDto>();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     Gets or sets the connection profile identifier
        /// </summary>
        [DataMember]
        public Guid ConnectionId { get; set; }

        /// <summary>
        ///     Gets or sets the credentials identifier
        /// </summary>
        [DataMember]
        public Guid CredentialId { get; set; }

        /// <summary>
        ///     Gets or sets the privacy protection level
        /// </summary>
        [DataMember]
        public int PrivacyProtectionLevel { get; set; }

        /// <summary>
        ///     Gets or sets the privacy protection password
        /// </summary>
        [DataMember]
        public string PrivacyProtectionPassword { get; set; }

        /// <summary>
        ///     Gets or sets the packages
        /// </summary>
        [DataMember]
        public List<DownloadRequestPackageDto> Packages { get; set; }
        #endregion
    }
}
