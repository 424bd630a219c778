/*
 * Holds the SQLite options of one export, made up of the destination folder, value trimming and
 * whether output goes into one database. The target format is fixed to Sqlite.
 */
using fentaVel.Common.Dtos.Datasinks.FileSystem;
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class SqliteExportSettingsDto : BaseExportSettingsDto
    {
        [DataMember]
        public DownloadDirectoryDto DestinationFolder { get; set; }

        /// <summary>
        /// A separate flag from the inherited StringTrimPolicy. This type does not combine or
        /// reconcile the two.
        /// </summary>
        [DataMember]
        public Boolean TrimValues { get; set; }

        [DataMember]
        public Boolean MergeToOneDatabase { get; set; }

        [DataMember]
        public override ETargetFormatDto TargetFormatType { get => ETargetFormatDto.Sqlite; set => value = ETargetFormatDto.Sqlite; }
    }
}
