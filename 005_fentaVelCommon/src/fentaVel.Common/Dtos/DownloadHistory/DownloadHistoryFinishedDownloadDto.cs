/*
 * Reports that a download item has ended, with its end time, an error flag and a message;
 * ErrorMessage reads as an empty string whenever the backing field is null.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    public sealed class DownloadHistoryFinishedDownloadDto
    {
        private string _errorMessage;

        [DataMember]
        public Guid DownloadItemId { get; set; }

        [DataMember]
        public DateTime ExtractionEnd { get; set; }

        /// <summary>
        /// IsError and ErrorMessage are set independently; nothing here ties one to the other.
        /// </summary>
        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public string ErrorMessage
        {
            get => _errorMessage ?? string.Empty;
            set => _errorMessage = value;
        }

        /// <summary>
        /// With IsError false and no message, the output ends IsError=False,ErrorMessage=].
        /// </summary>
        public override string ToString()
        {
            return string.Concat("DownloadHistoryFinishedDownloadDto[",
                $"{nameof(DownloadItemId)}={DownloadItemId},",
                $"{nameof(ExtractionEnd)}={ExtractionEnd},",
                $"{nameof(IsError)}={IsError},",
                "ErrorMessage=", ErrorMessage, "]");
        }
    }
}
