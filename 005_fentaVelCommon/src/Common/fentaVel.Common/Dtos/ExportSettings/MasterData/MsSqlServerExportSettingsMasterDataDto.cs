/*
 * Holds the stored default options for Microsoft SQL Server exports as four flags and a schema
 * name. The target format is fixed to MsSql.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.ExportSettings.MasterData.Base;

namespace fentaVel.Common.Dtos.ExportSettings.MasterData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class MsSqlServerExportSettingsMasterDataDto : BaseExportSettingsMasterDataDto
    {
        [DataMember]
        public bool InitialDownload { get; set; }

        [DataMember]
        public bool UsePrimaryKeysOfSap { get; set; }

        [DataMember]
        public bool WriteProgressToDatabase { get; set; }

        [DataMember]
        public bool UseIntForDates { get; set; }

        /// <summary>
        /// No DataMember Order is given, so DataContractSerializer writes base members first and
        /// then these in alphabetical order, not in declaration order.
        /// </summary>
        [DataMember]
        public override ETargetFormatDto TargetFormatType { get => ETargetFormatDto.MsSql; set => value = ETargetFormatDto.MsSql; }

        /// <summary>
        /// This type applies no default or check, so null and empty pass through unchanged.
        /// </summary>
        [DataMember]
        public String SchemaName { get; set; }
    }
}
