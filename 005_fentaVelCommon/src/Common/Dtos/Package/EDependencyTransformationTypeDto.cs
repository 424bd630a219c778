/*
 * The kinds of transformation a dependency can have, serialized by data contract under their
 * member names.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Package
{
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EDependencyTransformationTypeDto
    {
        [EnumMember]
        Identity,

        [EnumMember]
        Substring
    }
}
