using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request package dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestPackageDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request package dto
        /// </summary>
        public DownloadRequestPackageDto()
        {
            Filters = new List<BaseDownloadRequestFilterDto>();
            Tables = new List<DownloadRequestTableDto>();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     Gets or sets whether the package is active
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        ///     Gets or sets the identifier
        /// </summary>
        [DataMember]
        public string Identifier { get; set; }

        /// <summary>
        ///     Gets or sets the name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets the description
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        ///     Gets or sets the category
        /// </summary>
        [DataMember]
        public EPackageCategoryDto Category { get; set; }

        /// <summary>
        ///     Gets or sets the filters
        /// </summary>
        [DataMember]
        public List<BaseDownloadRequestFilterDto> Filters { get; set; }

        /// <summary>
        ///     Gets or sets the tables
        /// </summary>
        [DataMember]
        public List<DownloadRequestTableDto> Tables { get; set; }
        #endregion
    }
}
