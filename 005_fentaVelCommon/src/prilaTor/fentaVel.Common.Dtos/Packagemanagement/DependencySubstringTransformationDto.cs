/*
 * Transformation carrying two integers, Start and Length, with TransformationType fixed to
 * Substring.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The dependency substring transformation dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class DependencySubstringTransformationDto : BaseDependencyTransformationDto
	{
		/// <summary>
		/// Neither value is range-checked here: Start 2 with Length 3 is stored as given, and
		/// negative numbers would be stored just the same.
		/// </summary>
		[DataMember]
		public int Start { get; set; }

		[DataMember]
		public int Length { get; set; }
		[DataMember]
		public override EDependencyTransformationTypeDto TransformationType
		{
			get
			{
				return EDependencyTransformationTypeDto.Substring;
			}
			set { }
		}
	}
}
