using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request filter association dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestFilterAssociationDto
    {
        #region Properties
        /// <summary>
        ///     Gets or sets the object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     Gets or sets the input filter reference remote object identifier
        /// </summary>
        [DataMember]
        public Guid FilterReference { get; set; }

        /// <summary>
        ///     Gets or sets the field mapping
        /// </summary>
        [DataMember]
        public string FieldMapping { get; set; }
        #endregion
    }
}
