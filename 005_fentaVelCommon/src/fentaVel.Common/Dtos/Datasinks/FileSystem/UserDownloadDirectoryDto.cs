/*
 * Links two identifiers, UserId and DownloadDirectoryId, under its own ObjectId; it holds only
 * Guids, so resolving either side takes a separate lookup.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.FileSystem
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    public sealed class UserDownloadDirectoryDto
    {
        [DataMember(IsRequired = false)]
        public Guid ObjectId { get; set; }

        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public Guid DownloadDirectoryId { get; set; }
    }
}
