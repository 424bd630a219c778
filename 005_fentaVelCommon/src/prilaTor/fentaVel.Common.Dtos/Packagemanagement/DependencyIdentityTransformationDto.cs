/*
 * Transformation without parameters whose TransformationType always reads Identity; the empty
 * setter discards any value written during deserialization.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The dependency identity transformation dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class DependencyIdentityTransformationDto : BaseDependencyTransformationDto
	{
		[DataMember]
		public override EDependencyTransformationTypeDto TransformationType
		{
			get
			{
				return EDependencyTransformationTypeDto.Identity;
			}
			set { }
		}
    }
}
