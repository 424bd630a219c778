/*
 * Pairs an AuditExchangeUsed flag with one database and one API connection object, and its
 * constructor creates both so the settings can be filled in field by field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.Ax
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    public sealed class AxSettingsItemDto
    {
        public AxSettingsItemDto()
        {
            // Setting false repeats the bool default; the constructor's work is skipped entirely
            // when DataContractSerializer deserializes, so the payload alone decides these values.
            AuditExchangeUsed = false;
            DbConnectionDto = new AxDbConnectionDto();
            ApiConnectionDto = new AxApiConnectionDto();
        }

        [DataMember(IsRequired = false)]
        public bool AuditExchangeUsed { get; set; }

        [DataMember(IsRequired = false)]
        public AxDbConnectionDto DbConnectionDto { get; set; }

        [DataMember(IsRequired = false)]
        public AxApiConnectionDto ApiConnectionDto { get; set; }
    }
}
