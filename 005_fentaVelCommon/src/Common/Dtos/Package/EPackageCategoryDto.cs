/*
 * Two package categories exchanged by name over a data contract: Userdefined is value 0, and so
 * the default of an unset field, and Temporary is 1.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Package
{
    /// <summary>
    ///     see <see cref="fentaVel.Common.Entities.Package.EPackageCategory"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EPackageCategoryDto
    {
        [EnumMember]
        Userdefined,

        [EnumMember]
        Temporary,
    }
}
