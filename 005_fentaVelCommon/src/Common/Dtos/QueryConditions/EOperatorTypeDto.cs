using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.QueryConditions
{
    /// <summary>
    /// Enum for WHERE clause operators
    /// </summary>
    [DataContract(Name = "EOperatorType", Namespace = "http://schemas.dataintake.example/exportservice/2013/02/queryconditions")]
    public enum EOperatorTypeDto
    {
        /// <summary>
        /// Equal 
        /// </summary>
        [EnumMember]
        Equal,

        /// <summary>
        /// Like
        /// </summary>
        [EnumMember]
        Like,

        /// <summary>
        /// Not Equal
        /// </summary>
        [EnumMember]
        NotEqual,

        /// <summary>
        /// Greater
        /// </summary>
        [EnumMember]
        Greater,

        /// <summary>
        /// Greater equal
        /// </summary>
        [EnumMember]
        GreaterEqual,

        /// <summary>
        /// Less
        /// </summary>
        [EnumMember]
        Less,

        /// <summary>
        /// Less equal
        /// </summary>
        [EnumMember]
        LessEqual,

        /// <summary>
        /// Not like
        /// </summary>
        [EnumMember]
        NotLike,

        /// <summary>
        /// Between
        /// </summary>
        [EnumMember]
        Between,

        /// <summary>
        /// In
        /// </summary>
        [EnumMember]
        In
    }
}
