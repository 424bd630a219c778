/*
 * Links a SAP connection and an activity to an analytic and an optional parameter, for use in the
 * mapping list of AuditExchangeExportSettingsDto. The names are carried next to the ids.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class SapAuditExchangeMappingDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }
        [DataMember]
        public Guid SapConnectionId { get; set; }
        [DataMember]
        public string SapConnectionName { get; set; }
        [DataMember]
        public Guid ActivityId { get; set; }
        [DataMember]
        public string ActivityName { get; set; }
        [DataMember]
        public string AnalyticName { get; set; }
        /// <summary>
        /// Nullable, unlike the connection and activity ids, so a mapping can exist without an
        /// analytic or a parameter assigned.
        /// </summary>
        [DataMember]
        public Guid? AnalyticId { get; set; }
        [DataMember]
        public Guid? ParameterId { get; set; }
    }
}
