using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request dependency substring transformation dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestDependencySubstringTransformationDto :
        BaseDownloadRequestDependencyTransformationDto
    {
        #region Properties
        /// <summary>
        ///     Gets or sets the start
        /// </summary>
        [DataMember]
        public int Start { get; set; }

        /// <summary>
        ///     Gets or sets the length
        /// </summary>
        [DataMember]
        public int Length { get; set; }

        /// <summary>
        ///     Gets the transformation type
        /// </summary>
        [DataMember]
        public override EDependencyTransformationTypeDto TransformationType
        {
            get => EDependencyTransformationTypeDto.Substring;
            set { }
        }
        #endregion
    }
}
