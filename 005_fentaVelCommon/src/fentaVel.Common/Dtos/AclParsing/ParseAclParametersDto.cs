/*
 * Wraps a single byte array, File, as a serializable request object; only members marked
 * DataMember travel across the data contract.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.AclParsing
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    public sealed class ParseAclParametersDto
    {
        [DataMember]
        public byte[] File { get; set; }
    }
}
