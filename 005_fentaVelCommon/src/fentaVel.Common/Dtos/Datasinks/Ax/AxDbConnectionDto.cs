/*
 * Bundles the settings for one database connection, text fields for address and credentials plus
 * two boolean switches, into a data contract whose members are all optional; AxSettingsItemDto,
 * AxEndpointDto and AxTestCaseDto each embed it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.Ax
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    public sealed class AxDbConnectionDto
    {
        /// <summary>
        /// IsRequired = false matches the DataMember default, so an element missing from the
        /// payload leaves the member at its type default, and the two bools then read false.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid ObjectId { get; set; }

        [DataMember(IsRequired = false)]
        public string Database { get; set; }

        [DataMember(IsRequired = false)]
        public bool IsOracle { get; set; }

        [DataMember(IsRequired = false)]
        public string Repository { get; set; }

        [DataMember(IsRequired = false)]
        public string Server { get; set; }

        [DataMember(IsRequired = false)]
        public string Port { get; set; }

        [DataMember(IsRequired = false)]
        public string Username { get; set; }

        [DataMember(IsRequired = false)]
        public string Password { get; set; }

        [DataMember(IsRequired = false)]
        public bool OverwriteExistingTables { get; set; }
    }
}
