using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request dependency dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestDependencyDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request dependency dto
        /// </summary>
        public DownloadRequestDependencyDto()
        {
            DependencyFields = new List<DownloadRequestDependencyFieldDto>();
            DependencyAssociations = new List<DownloadRequestDependencyAssociationDto>();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     Gets or sets whether the dependency is active
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        ///     Gets or sets the name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets whether the between must be used
        /// </summary>
        [DataMember]
        public bool UseBetween { get; set; }

        /// <summary>
        ///     Indicates whether to auto detect variable fields
        /// </summary>
        [DataMember]
        public bool AutoDetectVariableField { get; set; }

        /// <summary>
        ///     Gets or sets the dependency fields
        /// </summary>
        [DataMember]
        public List<DownloadRequestDependencyFieldDto> DependencyFields { get; set; }

        /// <summary>
        ///     Gets or sets the dependency associations
        /// </summary>
        [DataMember]
        public List<DownloadRequestDependencyAssociationDto> DependencyAssociations { get; set; }
        #endregion
    }
}
