namespace fentaVel.Common.Dtos.SapData
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The read table export settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class ReadTableExportSettingsDto
    {
        /// <summary>
        /// Gets or sets RowCount.
        /// </summary>
        [DataMember]
        public int RowCount { get; set; }

        /// <summary>
        /// Gets or sets TotalRecords.
        /// </summary>
        [DataMember]
        public int? TotalRecords { get; set; }
    }
}
