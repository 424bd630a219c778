using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request dependency field association dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestDependencyFieldAssociationDto
    {
        #region Properties
        /// <summary>
        ///     Gets or sets the object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     Gets or sets the dependency field reference
        /// </summary>
        [DataMember]
        public Guid DependencyFieldReference { get; set; }

        /// <summary>
        ///     Gets or sets the field name
        /// </summary>
        [DataMember]
        public string FieldName { get; set; }
        #endregion
    }
}
