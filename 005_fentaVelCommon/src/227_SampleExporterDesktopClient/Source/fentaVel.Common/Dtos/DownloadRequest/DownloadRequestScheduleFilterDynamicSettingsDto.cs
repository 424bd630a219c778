/*
 * Dynamic variant of the schedule filter settings, carrying no data beyond the inherited ObjectId.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;

namespace fentaVel.Common.Dtos.DownloadRequest
{
	[Serializable]
	[DataContract(Namespace = "http://vendor.example")]
	public sealed class DownloadRequestScheduleFilterDynamicSettingsDto: BaseDownloadRequestScheduleFilterSettingsDto
	{
		[DataMember]
		public override ERecurrenceValuesTypeDto SettingsType
		{
			// The setter ignores input because the abstract base demands one; the type alone fixes
			// the value.
			get { return ERecurrenceValuesTypeDto.Dynamic; }
			set {}
		}
	}
}
