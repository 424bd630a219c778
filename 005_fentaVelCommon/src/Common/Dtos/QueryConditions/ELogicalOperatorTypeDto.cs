using System;

namespace fentaVel.Common.Dtos.QueryConditions
{
    using System.Runtime.Serialization;

    /// <summary>
    ///     see fentaVel.Common.Entities.QueryConditions.ELogicalOperatorType
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ELogicalOperatorTypeDto
    {
        /// <summary>
        ///     and
        /// </summary>
        [EnumMember]
        And,

        /// <summary>
        ///     or
        /// </summary>
        [EnumMember]
        Or
    }
}
