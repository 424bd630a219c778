/*
 * Root of the download history entries: a numeric Id and optional start and end times, where null
 * leaves a time unset and the derived ToString methods print it as empty.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory.Base
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [KnownType(typeof(BaseDownloadHistoryStatusDto))]
    [KnownType(typeof(DownloadHistoryExtractionProgressDto))]
    [System.Serializable]
    public abstract class BaseDownloadHistoryTimeDto
    {
        [DataMember(IsRequired = false)]
        public long Id { get; set; }

        [DataMember(IsRequired = false)]
        public DateTime? ExtractionStart { get; set; }

        [DataMember(IsRequired = false)]
        public DateTime? ExtractionEnd { get; set; }
    }
}
