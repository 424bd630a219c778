/*
 * Reports a failure tied to one package id and alias within a download item, with the time
 * extraction ended and the error text; ToString prints all five fields.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory
{
	/// <summary>
	/// Download-Service internal DTO
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example")]
	public sealed class DownloadHistoryErroredTableDto
	{
		/// <summary>
		/// Each may hold null; the matching getters return an empty string instead, so PackageId,
		/// Alias and ErrorMessage never read as null.
		/// </summary>
		private string _packageId;
		private string _alias;
		private string _errorMessage;

		[DataMember]
		public Guid DownloadItemId { get; set; }
		[DataMember]
		public string PackageId { get { return _packageId ?? string.Empty; } set { _packageId = value; } }
		[DataMember]
        public string Alias { get { return _alias ?? string.Empty; } set { _alias = value; } }
        [DataMember]
		public DateTime ExtractionEnd { get; set; }
		[DataMember]
		public string ErrorMessage { get { return _errorMessage ?? string.Empty; } set { _errorMessage = value; } }

        public override string ToString()
        {
            return "DownloadHistoryErroredTableDto[" + $"{nameof(DownloadItemId)}={DownloadItemId}," + "PackageId=" + PackageId + ",Alias=" + Alias + "," +
                $"{nameof(ExtractionEnd)}={ExtractionEnd}," + "ErrorMessage=" + ErrorMessage + "]";
        }
    }
}
