/*
 * Describes one field of a dependency by a source name, a resulting name, an EFieldDataTypeDto and
 * a transformation object.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The dependency field dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class DependencyFieldDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public string DependencyFieldName { get; set; }

		[DataMember]
		public string ResultingFieldName { get; set; }

		[DataMember]
		public EFieldDataTypeDto DataType { get; set; }

		/// <summary>
		/// Typed as the base so it can hold DependencyIdentityTransformationDto or
		/// DependencySubstringTransformationDto, which are told apart by their fixed
		/// TransformationType.
		/// </summary>
		[DataMember]
		public BaseDependencyTransformationDto Transformation { get; set; }
    }
}
