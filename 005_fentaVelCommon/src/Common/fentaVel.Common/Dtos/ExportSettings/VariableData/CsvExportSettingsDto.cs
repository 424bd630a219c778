/*
 * Holds the CSV options of one export, made up of the destination folder, header flags, filename
 * prefixing and the field separator. It builds on the shared base settings and always reports the
 * Csv target format.
 */
using fentaVel.Common.Dtos.Datasinks.FileSystem;
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class CsvExportSettingsDto : BaseExportSettingsDto
    {
        /// <summary>
        /// A DownloadDirectoryDto object rather than a plain path string, the same type the ACL and
        /// SQLite settings use.
        /// </summary>
        [DataMember]
        public DownloadDirectoryDto DestinationFolder { get; set; }
       
        // CSV Settings
        [DataMember]
        public Boolean CsvHeader { get; set; }

        [DataMember]
        public Boolean UseFieldDescriptionAsHeader { get; set; }

        [DataMember]
        public Boolean UsePackageAsFilenamePrefix { get; set; }

        /// <summary>
        /// Stored as a string, with no default or check in this type.
        /// </summary>
        [DataMember]
        public String FieldSeparator { get; set; }

        [DataMember]
        public override ETargetFormatDto TargetFormatType { get => ETargetFormatDto.Csv; set => value = ETargetFormatDto.Csv; }
    }
}
