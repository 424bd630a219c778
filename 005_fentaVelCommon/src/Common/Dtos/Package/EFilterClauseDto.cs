/*
 * Lists the comparison operators a filter clause can use, exchanged over a data contract by member
 * name, with implicit values from Equal at 0 to In at 9; Equal is the default of an unset field.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Package
{
    /// <summary>
    ///     see <see cref="fentaVel.Common.Entities.Package.EFilterClauseType"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EFilterClauseDto
    {
        [EnumMember]
        Equal,

        [EnumMember]
        NotEqual,

        [EnumMember]
        Like,

        [EnumMember]
        NotLike,

        [EnumMember]
        Greater, 

        [EnumMember]
        GreaterEqual, 

        [EnumMember]
        Less, 

        [EnumMember]
        LessEqual,

        [EnumMember]
        Between,

        [EnumMember]
        In, 
    }
}
