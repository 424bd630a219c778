/*
 * Field data types exchanged by data contract under their member names. The contract namespace
 * differs from that of some sibling DTOs, so a matching contract on the other side must use the
 * same one.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Package
{
    /// <summary>
    ///     see <see cref="fentaVel.Common.Models.PackageDataStructures.EFieldDataType"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EFieldDataTypeDto
    {
        [EnumMember]
        All,

        [EnumMember]
        String,

        [EnumMember]
        Numeric,

        [EnumMember]
        Date
    }
}
