/*
 * Holds the stored default options for CSV exports, covering header output, file naming and the
 * field separator. The target format is fixed to Csv in the same way as in the other master-data
 * types.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.ExportSettings.MasterData.Base;

namespace fentaVel.Common.Dtos.ExportSettings.MasterData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class CsvExportSettingsMasterDataDto : BaseExportSettingsMasterDataDto
    {
        [DataMember]
        public bool CsvHeader { get; set; }

        [DataMember]
        public bool UseFieldDescriptionAsHeader { get; set; }

        [DataMember]
        public bool UsePackageAsFilenamePrefix { get; set; }

        /// <summary>
        /// A string rather than a char, so this type puts no limit on the separator's length and
        /// does not check it.
        /// </summary>
        [DataMember]
        public String FieldSeparator { get; set; }

        [DataMember]
        public override ETargetFormatDto TargetFormatType { get => ETargetFormatDto.Csv; set => value = ETargetFormatDto.Csv; }
    }
}
