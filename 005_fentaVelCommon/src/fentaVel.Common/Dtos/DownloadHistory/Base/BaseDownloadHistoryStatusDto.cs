/*
 * Adds an ExtractionStatus to the Id and time span inherited from BaseDownloadHistoryTimeDto; the
 * package, table and download entries share this status-bearing base.
 */
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory.Base
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [KnownType(typeof(DownloadHistoryPackageDto))]
    [KnownType(typeof(DownloadHistoryTableDto))]
    [KnownType(typeof(DownloadHistoryDownloadDto))]
    [System.Serializable]
    public abstract class BaseDownloadHistoryStatusDto : BaseDownloadHistoryTimeDto
    {
        [DataMember]
        public EExtractionStatusDto ExtractionStatus { get; set; }
    }
}
