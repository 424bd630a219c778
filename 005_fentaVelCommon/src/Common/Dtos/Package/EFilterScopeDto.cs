/*
 * Two filter scopes exchanged by name over a data contract: System has the implicit value 0, which
 * is also the default, and Global has 1.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Package
{
    /// <summary>
    ///     see <see cref="fentaVel.Common.Entities.Package.EFilterScope"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EFilterScopeDto
    {
        [EnumMember]
        System,

        [EnumMember]
        Global
    }
}
