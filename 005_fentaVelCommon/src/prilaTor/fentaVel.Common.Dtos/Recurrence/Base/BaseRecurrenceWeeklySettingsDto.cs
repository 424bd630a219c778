/*
 * Abstract base for weekly recurrence settings holding an ObjectId, a WeekCount and an abstract
 * SettingsType; RecurrenceWeeklyRepeatWeeksSettingsDto is the only subclass registered as a known
 * type.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Recurrence.Base
{
	/// <summary>
	/// The base recurrence weekly settings dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	[KnownType(typeof(RecurrenceWeeklyRepeatWeeksSettingsDto))]
	public abstract class BaseRecurrenceWeeklySettingsDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public abstract ERecurrenceWeeklySettingsDto SettingsType { get; set; }

		[DataMember]
		public int WeekCount { get; set; }
	}
}
