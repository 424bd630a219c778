/*
 * Abstract base for yearly recurrence settings with an ObjectId, a YearCount and an abstract
 * SettingsType; the fix-day and fluent-day subclasses are the two registered as known types for
 * deserialization through this base.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Recurrence.Base
{
	/// <summary>
	/// The base recurrence yearly settings dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	[KnownType(typeof(RecurrenceYearlyFixDayInYearSettingsDto))]
	[KnownType(typeof(RecurrenceYearlyFluentDayInYearSettingsDto))]
	public abstract class BaseRecurrenceYearlySettingsDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public abstract ERecurrenceYearlySettingsDto SettingsType { get; set; }

		[DataMember]
		public int YearCount { get; set; }
	}
}
