using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request dependency association dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestDependencyAssociationDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request dependency association dto
        /// </summary>
        public DownloadRequestDependencyAssociationDto()
        {
            DependencyFieldAssociations = new List<DownloadRequestDependencyFieldAssociationDto>();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     Gets or sets whether the association is active
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        ///     Gets or sets the table
        /// </summary>
        [DataMember]
        public DownloadRequestTableDto Table { get; set; }

        /// <summary>
        ///     Gets or sets the dependency field associations
        /// </summary>
        [DataMember]
        public List<DownloadRequestDependencyFieldAssociationDto> DependencyFieldAssociations { get; set; }
        #endregion
    }
}
