/*
 * Holds the stored default options for Audit Exchange exports, adding one flag to the master-data
 * base and fixing the reported target format to AuditExchange.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.ExportSettings.MasterData.Base;

namespace fentaVel.Common.Dtos.ExportSettings.MasterData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class AuditExchangeExportSettingsMasterDataDto : BaseExportSettingsMasterDataDto
    {
        [DataMember]
        public bool UseSidSuffix { get; set; }

        /// <summary>
        /// The setter only overwrites its own parameter, so this property always reads
        /// AuditExchange.
        /// </summary>
        [DataMember]
        public override ETargetFormatDto TargetFormatType { get => ETargetFormatDto.AuditExchange; set => value = ETargetFormatDto.AuditExchange; }
    }
}
