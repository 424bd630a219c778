/*
 * Names a dependency and carries its fields, its table associations and two boolean settings,
 * UseBetween and AutoDetectVariableField, all of them settable and serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The dependency dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class DependencyDto
	{
		public DependencyDto()
		{
			// Both lists start empty for instances built in code; a deserialized instance holds
			// whatever the payload has, or null where a list is absent.
			this.DependencyFields = new List<DependencyFieldDto>();
			this.DependencyAssociations = new List<DependencyAssociationDto>();
		}

		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public bool UseBetween { get; set; }

		[DataMember]
		public bool AutoDetectVariableField { get; set; }

		[DataMember]
		public List<DependencyFieldDto> DependencyFields { get; set; }

		[DataMember]
		public List<DependencyAssociationDto> DependencyAssociations { get; set; }
	}
}
