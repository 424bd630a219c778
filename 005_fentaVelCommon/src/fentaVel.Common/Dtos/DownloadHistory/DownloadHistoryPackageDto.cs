/*
 * A package entry in the download history: it inherits Id, times and ExtractionStatus, adds Name
 * and PackageId, and nests its DownloadHistoryTableDto entries in Tables.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadHistory.Base;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    public sealed class DownloadHistoryPackageDto : BaseDownloadHistoryStatusDto
    {
        private string _name;
        private string _packageId;

        /// <summary>
        /// Name and PackageId return empty strings for null, so callers and the serializer never
        /// see null for them.
        /// </summary>
        [DataMember]
        public string Name
        {
            get => _name ?? string.Empty;
            set => _name = value;
        }

        [DataMember]
        public string PackageId
        {
            get => _packageId ?? string.Empty;
            set => _packageId = value;
        }

        [DataMember]
        [SuppressMessage("ReSharper", "Mvvm.ObservableCollection")]
        public List<DownloadHistoryTableDto> Tables { get; set; } = new List<DownloadHistoryTableDto>();

        /// <summary>
        /// Prints inherited and own values, then only the table count, for example Tables=3 for
        /// three tables.
        /// </summary>
        public override string ToString()
        {
            return string.Concat("DownloadHistoryPackageDto[",
                $"{nameof(Id)}={Id},",
                $"{nameof(ExtractionStart)}={ExtractionStart},",
                $"{nameof(ExtractionEnd)}={ExtractionEnd},",
                $"{nameof(ExtractionStatus)}={ExtractionStatus},",
                "Name=", Name, ",",
                "PackageId=", PackageId, ",",
                $"{nameof(Tables)}={Tables.Count}",
                "]");
        }
    }
}
