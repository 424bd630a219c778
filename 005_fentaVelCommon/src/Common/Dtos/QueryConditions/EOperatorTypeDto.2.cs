/*
 * Comparison operators for query conditions, exchanged by name. The implicit values differ from
 * EFilterClauseDto: here Like is 1 and NotEqual is 2, and there it is the reverse. Converting
 * between the two enums therefore has to go by name, not by integer cast.
 */
using System;

namespace fentaVel.Common.Dtos.QueryConditions
{
    using System.Runtime.Serialization;

    /// <summary>
    ///     see fentaVel.Common.Entities.QueryConditions.EOperatorType
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EOperatorTypeDto
    {
        [EnumMember]
        Equal,

        [EnumMember]
        Like,

        [EnumMember]
        NotEqual,
        [EnumMember]
        Greater,
        [EnumMember]
        GreaterEqual,
        [EnumMember]
        Less,

        [EnumMember]
        LessEqual,

        [EnumMember]
        NotLike,

        [EnumMember]
        Between,

        [EnumMember]
        In,
    }
}
