/*
 * Restricts history results by lists of system names and owner names; neither list is created
 * here, so a new instance holds null for both.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [System.Serializable]
    public sealed class DownloadHistoryFilterCriteriaDto
    {
        [DataMember(IsRequired = false)]
        [SuppressMessage("ReSharper", "Mvvm.ObservableCollection")]
        public List<string> Systems { get; set; }

        [DataMember(IsRequired = false)]
        [SuppressMessage("ReSharper", "Mvvm.ObservableCollection")]
        public List<string> Owners { get; set; }
        
        /// <summary>
        /// Prints only the list sizes and reads Count directly, so both lists must be set first;
        /// two systems and no owners give DownloadHistoryFilterCriteriaDto[Systems=2,Owners=0].
        /// </summary>
        public override string ToString()
        {
            return string.Concat("DownloadHistoryFilterCriteriaDto[",
                $"{nameof(Systems)}={Systems.Count},",
                $"{nameof(Owners)}={Owners.Count}",
                "]");
        }
    }
}
