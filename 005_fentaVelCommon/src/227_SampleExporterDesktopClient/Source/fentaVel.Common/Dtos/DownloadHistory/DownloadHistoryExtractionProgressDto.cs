/*
 * Snapshot of an extraction's progress: the extracted record count, added to the id, start and end
 * times inherited from BaseDownloadHistoryTimeDto, all printed by ToString.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadHistory.Base;

namespace fentaVel.Common.Dtos.DownloadHistory
{
	/// <summary>
	/// Retrieved from internal download history system stored-procedure from service-db
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.vendor.example")]
	public sealed class DownloadHistoryExtractionProgressDto : BaseDownloadHistoryTimeDto
	{
		[DataMember]
		public long ExtractedRecords { get; set; }

        public override string ToString()
        {
            return "DownloadHistoryExtractionProgressDto[" + $"{nameof(Id)}={Id}," + $"{nameof(ExtractionStart)}={ExtractionStart}," +
                $"{nameof(ExtractionEnd)}={ExtractionEnd}," + $"{nameof(ExtractedRecords)}={ExtractedRecords}" + "]";
        }
    }
}
