/*
 * Abstract root of the search time filters; each of the From, To and Between variants returns its
 * own fixed TimeConstraintType, letting a receiver tell them apart.
 */
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory.Base
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [KnownType(typeof(DownloadHistoryTimeConstraintFromDto))]
    [KnownType(typeof(DownloadHistoryTimeConstraintToDto))]
    [KnownType(typeof(DownloadHistoryTimeConstraintBetweenDto))]
    [System.Serializable]
    public abstract class BaseDownloadHistoryTimeConstraintDto
    {
        [DataMember]
        public abstract ETimeConstraintTypeDto TimeConstraintType { get; set; }
    }
}
