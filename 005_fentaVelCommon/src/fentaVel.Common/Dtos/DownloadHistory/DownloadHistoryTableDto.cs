/*
 * A table entry held in DownloadHistoryPackageDto.Tables: it inherits Id, times and
 * ExtractionStatus and adds names, an extracted record count, a last extraction time and an error
 * message.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadHistory.Base;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    public sealed class DownloadHistoryTableDto : BaseDownloadHistoryStatusDto
    {
        /// <summary>
        /// All three string fields back getters that substitute an empty string for null.
        /// </summary>
        private string _name;
        private string _alias;
        private string _errorMessage;

        [DataMember]
        public string Name
        {
            get => _name ?? string.Empty;
            set => _name = value;
        }

        [DataMember]
        public string Alias
        {
            get => _alias ?? string.Empty;
            set => _alias = value;
        }

        [DataMember]
        public long ExtractedRecords { get; set; }

        /// <summary>
        /// Nullable and separate from the inherited ExtractionEnd; nothing here keeps the two in
        /// step.
        /// </summary>
        [DataMember]
        public DateTime? LastExtractionAt { get; set; }

        [DataMember]
        public string ErrorMessage
        {
            get => _errorMessage ?? string.Empty;
            set => _errorMessage = value;
        }
        
        /// <summary>
        /// Null times print as empty, so an entry with no times shows
        /// ExtractionStart=,ExtractionEnd=, while the strings print empty instead of null.
        /// </summary>
        public override string ToString()
        {
            return string.Concat("DownloadHistoryTableDto[",
                $"{nameof(Id)}={Id},",
                $"{nameof(ExtractionStart)}={ExtractionStart},",
                $"{nameof(ExtractionEnd)}={ExtractionEnd},",
                $"{nameof(ExtractionStatus)}={ExtractionStatus},",
                "Name=", Name, ",",
                "Alias=", Alias, ",",
                $"{nameof(ExtractedRecords)}={ExtractedRecords},",
                $"{nameof(LastExtractionAt)}={LastExtractionAt},",
                "ErrorMessage=", ErrorMessage,
                "]");
        }
    }
}
