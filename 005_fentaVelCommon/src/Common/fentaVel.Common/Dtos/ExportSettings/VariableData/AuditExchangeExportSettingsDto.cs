/*
 * Holds the Audit Exchange options of one export, made up of a flag and a list of
 * SapAuditExchangeMappingDto entries. The target format is fixed to AuditExchange.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class AuditExchangeExportSettingsDto : BaseExportSettingsDto
    {
        [DataMember]
        public Boolean UseSidSuffix { get; set; }

        /// <summary>
        /// The initializer runs only when the object is built in code. DataContractSerializer does
        /// not run it when deserializing, so the list then holds whatever the payload carried.
        /// </summary>
        [DataMember]
        public List<SapAuditExchangeMappingDto> AxMappings { get; set; } = new List<SapAuditExchangeMappingDto>();

        [DataMember]
        public override ETargetFormatDto TargetFormatType { get => ETargetFormatDto.AuditExchange; set => value = ETargetFormatDto.AuditExchange; }
    }
}
