/*
 * Holds a FieldName plus DependencyFieldReference, a Guid held as a reference rather than an
 * embedded object; DependencyAssociationDto keeps a list of these for each table.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The dependency fieldassociation dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class DependencyFieldAssociationDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public Guid DependencyFieldReference { get; set; }

		[DataMember]
		public string FieldName { get; set; }
	}
}
