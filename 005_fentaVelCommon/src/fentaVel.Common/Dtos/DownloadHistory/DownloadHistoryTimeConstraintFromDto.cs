/*
 * Time filter with only a lower bound, From, and an ExcludeFrom flag; its constraint type is fixed
 * at FromDateTime.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadHistory.Base;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    public sealed class DownloadHistoryTimeConstraintFromDto : BaseDownloadHistoryTimeConstraintDto
    {
        [DataMember]
        public DateTime From { get; set; }

        [DataMember(IsRequired = false)]
        public bool ExcludeFrom { get; set; }
        
        [DataMember]
        public override ETimeConstraintTypeDto TimeConstraintType 
        {
            // The empty setter drops any incoming value, so deserializing a payload that names
            // another type still yields FromDateTime here.
            get => ETimeConstraintTypeDto.FromDateTime;
            set { }
        }

        /// <summary>
        /// With ExcludeFrom unset, the output starts with TimeConstraintType=FromDateTime and ends
        /// with ExcludeFrom=False.
        /// </summary>
        public override string ToString()
        {
            return string.Concat("DownloadHistoryTimeConstraintFromDto[",
                $"{nameof(TimeConstraintType)}={TimeConstraintType},",
                $"{nameof(From)}={From},",
                $"{nameof(ExcludeFrom)}={ExcludeFrom}",
                "]");
        }
    }
}
