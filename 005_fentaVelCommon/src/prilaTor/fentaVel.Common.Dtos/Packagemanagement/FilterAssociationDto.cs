/*
 * Ties a filter, named by the FilterReference Guid, to a FieldMapping string; this type does not
 * check that the reference resolves.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The filter association dto.
	/// </summary>
	[Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class FilterAssociationDto
    {
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public Guid FilterReference { get; set; }

		[DataMember]
		public string FieldMapping { get; set; }
	}
}
