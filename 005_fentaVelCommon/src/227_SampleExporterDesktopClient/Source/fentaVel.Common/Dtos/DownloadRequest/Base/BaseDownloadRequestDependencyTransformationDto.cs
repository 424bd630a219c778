using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest.Base
{
    /// <summary>
    /// Polymorphic dto for describing the transformation to be used on master-detail related tables
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example")]
    [KnownType(typeof(DownloadRequestDependencyIdentityTransformationDto))]
    [KnownType(typeof(DownloadRequestDependencySubstringTransformationDto))]
    public abstract class BaseDownloadRequestDependencyTransformationDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public abstract EDependencyTransformationTypeDto TransformationType { get; set; }
    }
}
