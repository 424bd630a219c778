/*
 * Links one TableDto to a list of DependencyFieldAssociationDto entries; DependencyDto holds a
 * list of these.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The dependency association dto.
	/// </summary>
	[Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class DependencyAssociationDto
    {
		public DependencyAssociationDto()
		{
			// Initialized only for objects built in code; deserialization does not run this
			// constructor, so a missing list arrives as null.
			this.DependencyFieldAssociations = new List<DependencyFieldAssociationDto>();
		}

		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public TableDto Table { get; set; }

		[DataMember]
		public List<DependencyFieldAssociationDto> DependencyFieldAssociations { get; set; }
    }
}
