/*
 * Records one newly added extraction: the download item, package and alias it belongs to, plus a
 * progress snapshot. All of it goes through DataContract serialization, and ToString renders it as
 * one line.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory
{
	/// <summary>
	/// Download-Service internal DTO
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example")]
	public sealed class DownloadHistoryAddedExtractionDto
	{
		/// <summary>
		/// These backing fields may hold null. The getters below return an empty string instead, so
		/// a null set here serializes and prints as empty.
		/// </summary>
		private string _packageId;
		private string _alias;

		[DataMember]
		public Guid DownloadItemId { get; set; }
		[DataMember]
		public string PackageId { get { return _packageId ?? string.Empty; } set { _packageId = value; } }
		[DataMember]
		public string Alias { get { return _alias ?? string.Empty; } set { _alias = value; } }

		[DataMember]
		public DownloadHistoryExtractionProgressDto Progress { get; set; }

        public override string ToString()
        {
            // A null Progress prints as "Progress=" with nothing after it, because string
            // interpolation renders null as empty.
            return "DownloadHistoryAddedExtractionDto[" + $"{nameof(DownloadItemId)}={DownloadItemId}," +
                "PackageId=" + PackageId + "," + "Alias=" + Alias + "," + $"{nameof(Progress)}={Progress}" + "]";
        }
    }
}
