/*
 * Combines every filter for a history search: one optional time constraint of any variant, lists
 * of status and field constraints, and a FilterCriteria object, all optional in the contract.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadHistory.Base;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [System.Serializable]
    public sealed class DownloadHistorySearchCriteriaDto
    {
        /// <summary>
        /// Declared as the abstract base, so the From, To or Between variant is resolved through
        /// the base's KnownType list.
        /// </summary>
        [DataMember(IsRequired = false)]
        public BaseDownloadHistoryTimeConstraintDto TimeConstraint { get; set; }

        [DataMember(IsRequired = false)]
        [SuppressMessage("ReSharper", "Mvvm.ObservableCollection")]
        public List<EExtractionStatusDto> StatusConstraints { get; set; }

        [DataMember(IsRequired = false)]
        [SuppressMessage("ReSharper", "Mvvm.ObservableCollection")]
        public List<DownloadHistoryFieldConstraintDto> FieldConstraints { get; set; }

        [DataMember(IsRequired = false)]
        public DownloadHistoryFilterCriteriaDto FilterCriteria { get; set; }

        /// <summary>
        /// TimeConstraint and FilterCriteria print via their own ToString and as empty when null,
        /// while both constraint lists are read by Count and so must be set; two statuses give
        /// StatusConstraints=2.
        /// </summary>
        public override string ToString()
        {
            return string.Concat("DownloadHistorySearchCriteriaDto[",
                $"{nameof(TimeConstraint)}={TimeConstraint},",
                $"{nameof(StatusConstraints)}={StatusConstraints.Count},",
                $"{nameof(FieldConstraints)}={FieldConstraints.Count},",
                $"{nameof(FilterCriteria)}={FilterCriteria}",
                "]");
        }
    }
}
