/*
 * Abstract base for quarterly recurrence settings with an ObjectId, a QuartalCount and an abstract
 * SettingsType that each subclass supplies. The two KnownType attributes let
 * DataContractSerializer resolve the subclasses through this base, so any new subclass needs its
 * own attribute.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Recurrence.Base
{
	/// <summary>
	/// The base recurrence quarterly settings dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	[KnownType(typeof(RecurrenceQuarterlyFixDayInQuartalSettingsDto))]
	[KnownType(typeof(RecurrenceQuarterlyFluentDayInQuartalSettingsDto))]
	public abstract class BaseRecurrenceQuarterlySettingsDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public abstract ERecurrenceQuarterlySettingsDto SettingsType { get; set; }

		[DataMember]
		public int QuartalCount { get; set; }
	}
}
