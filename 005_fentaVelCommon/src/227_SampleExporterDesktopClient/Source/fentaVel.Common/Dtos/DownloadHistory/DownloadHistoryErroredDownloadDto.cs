/*
 * Reports a failed download item, carrying the item id, the time extraction ended and the error
 * text; ToString joins the three into one line.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory
{
	/// <summary>
	/// Download-Service internal DTO
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example")]
	public sealed class DownloadHistoryErroredDownloadDto
	{
		/// <summary>
		/// May be null; the ErrorMessage getter then returns an empty string, so serialization and
		/// ToString always see a string.
		/// </summary>
		private string _errorMessage;

		[DataMember]
		public Guid DownloadItemId { get; set; }
		[DataMember]
		public DateTime ExtractionEnd { get; set; }
		[DataMember]
		public string ErrorMessage { get { return _errorMessage ?? string.Empty; } set { _errorMessage = value; } }

        public override string ToString()
        {
            return "DownloadHistoryErroredDownloadDto[" + $"{nameof(DownloadItemId)}={DownloadItemId}," +
                $"{nameof(ExtractionEnd)}={ExtractionEnd}," + "ErrorMessage=" + ErrorMessage + "]";
        }
    }
}
