/*
 * Serializable pair of two strings with an ObjectId, shaped like NumericTupleDto but declared as
 * its own data contract type.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Package
{
	/// <summary>
	/// The string tuple dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class StringTupleDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public string Item1 { get; set; }

		[DataMember]
		public string Item2 { get; set; }
	}
}
