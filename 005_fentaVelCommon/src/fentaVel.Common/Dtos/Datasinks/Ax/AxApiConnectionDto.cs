/*
 * Holds an ObjectId plus a Server and a Port, both kept as strings so no numeric parsing happens
 * at this layer; every member is optional in the contract.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.Ax
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    public sealed class AxApiConnectionDto
    {
        [DataMember(IsRequired = false)]
        public Guid ObjectId { get; set; }

        [DataMember(IsRequired = false)]
        public string Server { get; set; }

        [DataMember(IsRequired = false)]
        public string Port { get; set; }
    }
}
