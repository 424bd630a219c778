/*
 * Time filter with only an upper bound, To, and an ExcludeTo flag; it reports ToDateTime as its
 * constraint type regardless of input.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadHistory.Base;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    public sealed class DownloadHistoryTimeConstraintToDto : BaseDownloadHistoryTimeConstraintDto
    {
        /// <summary>
        /// To is a plain DateTime, so an unset bound is DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime To { get; set; }

        [DataMember(IsRequired = false)]
        public bool ExcludeTo { get; set; }
        
        [DataMember]
        public override ETimeConstraintTypeDto TimeConstraintType
        {
            get => ETimeConstraintTypeDto.ToDateTime;
            set { }
        }

        /// <summary>
        /// Prints the fixed type first, so the output starts
        /// DownloadHistoryTimeConstraintToDto[TimeConstraintType=ToDateTime,.
        /// </summary>
        public override string ToString()
        {
            return string.Concat("DownloadHistoryTimeConstraintToDto[",
                $"{nameof(TimeConstraintType)}={TimeConstraintType},",
                $"{nameof(To)}={To},",
                $"{nameof(ExcludeTo)}={ExcludeTo}",
                "]");
        }
    }
}
