/*
 * Data-contract enum with the members None, Database, Api and Repository, numbered 0 to 3 by
 * declaration order, so None is what an unset field holds.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.Ax
{
    /// <summary>
    ///     see <see cref="fentaVel.Common.Models.Datasinks.Ax.EAxTestItem"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EAxTestItemDto
    {
        [EnumMember]
        None,

        [EnumMember]
        Database,

        [EnumMember]
        Api,

        [EnumMember]
        Repository
    }
}
