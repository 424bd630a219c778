/*
 * Holds a single switch, ShowNoDownloadDirectoryWarning, keyed by ObjectId; because the bool has
 * no initializer, a new instance starts with the flag false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.FileSystem
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    public sealed class DownloadDirectorySettingsDto
    {
        [DataMember(IsRequired = false)]
        public Guid ObjectId { get; set; }

        [DataMember]
        public bool ShowNoDownloadDirectoryWarning { get; set; }
    }
}
