using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request dependency field dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestDependencyFieldDto
    {
        #region Properties
        /// <summary>
        ///     Gets or sets the object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     Gets or sets the dependency field name
        /// </summary>
        [DataMember]
        public string DependencyFieldName { get; set; }

        /// <summary>
        ///     Gets or sets the resulting field name
        /// </summary>
        [DataMember]
        public string ResultingFieldName { get; set; }

        /// <summary>
        ///     Gets or sets the transformation
        /// </summary>
        [DataMember]
        public BaseDownloadRequestDependencyTransformationDto Transformation { get; set; }
        #endregion
    }
}
