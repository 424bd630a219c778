namespace fentaVel.Common.Dtos.SapData
{
    using System;
    using System.Collections.Generic;
    using fentaVel.Common.Dtos.QueryConditions;
    using System.Runtime.Serialization;

    /// <summary>
    /// The SAP export parameters Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class SapExportParametersDto
    {
        /// <summary>
        /// Gets or sets FilterConditions.
        /// </summary>
        [DataMember]
        public List<BaseConditionDto> FilterConditions { get; set; }

        /// <summary>
        /// Gets or sets KeyFieldFilter.
        /// </summary>
        [DataMember]
        public BaseConditionDto KeyFieldFilter { get; set; }
    }
}
