/*
 * Abstract base for recurrence types with an ObjectId and an abstract RecurrenceType that each
 * subclass supplies. Its six KnownType attributes let members typed as this base deserialize into
 * the right subclass; a subclass not listed there fails to deserialize through the base.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Recurrence.Base
{
	/// <summary>
	/// The base recurrence type dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	[KnownType(typeof(RecurrenceTypeDailyDto))]
	[KnownType(typeof(RecurrenceTypeMonthlyDto))]
	[KnownType(typeof(RecurrenceTypeNoneDto))]
	[KnownType(typeof(RecurrenceTypeQuarterlyDto))]
	[KnownType(typeof(RecurrenceTypeWeeklyDto))]
	[KnownType(typeof(RecurrenceTypeYearlyDto))]
	public abstract class BaseRecurrenceTypeDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public abstract ERecurrenceTypeDto RecurrenceType { get; set; }
	}
}
