/*
 * Pairs two DateTime values, Item1 and Item2, under an ObjectId; DateTimeRangeFixFilterDto keeps a
 * list of these as the value pairs of its Between clause.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Package
{
	/// <summary>
	/// The date time tuple dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class DateTimeTupleDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public DateTime Item1 { get; set; }

		[DataMember]
		public DateTime Item2 { get; set; }
	}
}
