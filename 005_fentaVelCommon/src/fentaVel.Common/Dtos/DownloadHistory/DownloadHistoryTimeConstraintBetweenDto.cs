/*
 * Time filter with both bounds, From and To, each paired with an exclude flag; it always reports
 * BetweenDateTime as its constraint type.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadHistory.Base;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [Serializable]
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    public sealed class DownloadHistoryTimeConstraintBetweenDto : BaseDownloadHistoryTimeConstraintDto
    {
        /// <summary>
        /// Both bounds are non-nullable DateTime values, so an absent element leaves
        /// DateTime.MinValue; nothing here checks that From precedes To.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime From { get; set; }

        [DataMember(IsRequired = false)]
        public bool ExcludeFrom { get; set; }

        [DataMember(IsRequired = false)]
        public DateTime To { get; set; }

        [DataMember(IsRequired = false)]
        public bool ExcludeTo { get; set; }
        
        [DataMember]
        public override ETimeConstraintTypeDto TimeConstraintType
        {
            // Fixed getter with a discarding setter, so the serialized type always matches this
            // class whatever the payload says.
            get => ETimeConstraintTypeDto.BetweenDateTime;
            set { }
        }
        
        public override string ToString()
        {
            return string.Concat("DownloadHistoryTimeConstraintBetweenDto[",
                $"{nameof(TimeConstraintType)}={TimeConstraintType},",
                $"{nameof(From)}={From},",
                $"{nameof(ExcludeFrom)}={ExcludeFrom},",
                $"{nameof(To)}={To},",
                $"{nameof(ExcludeTo)}={ExcludeTo}",
                "]");
        }
    }
}
