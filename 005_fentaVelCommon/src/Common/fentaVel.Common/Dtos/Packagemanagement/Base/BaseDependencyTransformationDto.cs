/*
 * Abstract root of the dependency transformations. The KnownType entries for the substring and
 * identity variants let a base-typed member deserialize into either one.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement.Base
{
    [Serializable]
    [KnownType(typeof(DependencySubstringTransformationDto))]
    [KnownType(typeof(DependencyIdentityTransformationDto))]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public abstract class BaseDependencyTransformationDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Each subclass is expected to fix this to its own kind.
        /// </summary>
        [DataMember]
        public abstract EDependencyTransformationTypeDto TransformationType { get; set; }
    }
}
