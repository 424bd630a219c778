/*
 * Holds the Microsoft SQL Server options of one export, made up of load and key flags, date
 * handling and a schema name. The target format is fixed to MsSql.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class MsSqlServerExportSettingsDto : BaseExportSettingsDto
    {
        [DataMember]
        public Boolean InitialDownload { get; set; }

        [DataMember]
        public Boolean UsePrimaryKeysOfSap { get; set; }

        [DataMember]
        public Boolean WriteProgressToDatabase { get; set; }

        [DataMember]
        public Boolean UseIntForDates { get; set; }

        /// <summary>
        /// The setter discards its argument, so this property always reads MsSql.
        /// </summary>
        [DataMember]
        public override ETargetFormatDto TargetFormatType { get => ETargetFormatDto.MsSql; set => value = ETargetFormatDto.MsSql; }

        [DataMember]
        public String SchemaName { get; set; }
    }
}
