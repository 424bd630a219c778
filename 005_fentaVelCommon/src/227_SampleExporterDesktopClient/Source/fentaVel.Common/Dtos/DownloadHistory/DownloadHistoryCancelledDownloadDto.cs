/*
 * Reports a cancelled download item, carrying only the item id and the time extraction ended;
 * ToString lists both.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory
{
	/// <summary>
	/// Download-Service internal DTO
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example")]
	public sealed class DownloadHistoryCancelledDownloadDto
	{
		[DataMember]
		public Guid DownloadItemId { get; set; }
		[DataMember]
		public DateTime ExtractionEnd { get; set; }

        public override string ToString()
        {
            return "DownloadHistoryCancelledDownloadDto[" + $"{nameof(DownloadItemId)}={DownloadItemId}," +
                $"{nameof(ExtractionEnd)}={ExtractionEnd}" + "]";
        }
    }
}
