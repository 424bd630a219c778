namespace fentaVel.Common.Dtos.SapData
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The set export information parameters Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class SetExportInformationParametersDto
    {
        /// <summary>
        /// Gets or sets Connection.
        /// </summary>
        [DataMember]
        public fentaVel.Common.Dtos.SapConnection.ConnectionDto Connection { get; set; }

        /// <summary>
        /// Gets or sets SapTable.
        /// </summary>
        [DataMember]
        public SapTableDto SapTable { get; set; }

        /// <summary>
        /// Gets or sets ReadTableExportSettings.
        /// </summary>
        [DataMember]
        public ReadTableExportSettingsDto ReadTableExportSettings { get; set; }
    }
}
