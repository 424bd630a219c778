/*
 * Reports a finished item identified by DownloadItemId, PackageId and Alias, with its
 * ExtractionEnd; both strings read as empty rather than null.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    public sealed class DownloadHistoryFinishedTableDto
    {
        /// <summary>
        /// The backing fields stay null until set; only the getters substitute empty strings, which
        /// is also what the serializer writes.
        /// </summary>
        private string _packageId;
        private string _alias;

        [DataMember]
        public Guid DownloadItemId { get; set; }

        [DataMember]
        public string PackageId
        {
            get => _packageId ?? string.Empty;
            set => _packageId = value;
        }

        [DataMember]
        public string Alias
        {
            get => _alias ?? string.Empty;
            set => _alias = value;
        }

        [DataMember]
        public DateTime ExtractionEnd { get; set; }

        /// <summary>
        /// Unset strings print as nothing between the separators, for example PackageId=,Alias=,.
        /// </summary>
        public override string ToString()
        {
            return string.Concat("DownloadHistoryFinishedTableDto[",
                $"{nameof(DownloadItemId)}={DownloadItemId},",
                "PackageId=", PackageId, ",",
                "Alias=", Alias, ",",
                $"{nameof(ExtractionEnd)}={ExtractionEnd}",
                "]");
        }
    }
}
