/*
 * Groups an endpoint's description with three nested objects (export settings, database connection
 * and API connection) so one contract carries the whole endpoint.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.ExportSettings.MasterData;

namespace fentaVel.Common.Dtos.Datasinks.Ax
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    public sealed class AxEndpointDto
    {
        [DataMember(IsRequired = false)]
        public Guid ObjectId { get; set; }

        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        /// <summary>
        /// No constructor fills the nested members, so each of the three references is null until
        /// assigned or received.
        /// </summary>
        [DataMember(IsRequired = false)]
        public AuditExchangeExportSettingsMasterDataDto ExportSettingsDto { get; set; }

        [DataMember(IsRequired = false)]
        public AxDbConnectionDto DbConnectionDto { get; set; }

        [DataMember(IsRequired = false)]
        public AxApiConnectionDto ApiConnectionDto { get; set; }
    }
}
