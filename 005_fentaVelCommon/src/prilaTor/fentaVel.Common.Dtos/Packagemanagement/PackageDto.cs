/*
 * Top-level package record with identity, name, description and category, owning a list of
 * TableDto and a list of filters. Filters is typed as BaseFilterDto, so it can hold the concrete
 * filter types, such as InputFilterDto or ScheduleFilterDto.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The package dto.
	/// </summary>
	[Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class PackageDto
    {
		public PackageDto()
		{
			// Both lists are empty only for instances built in code; a deserialized package gets
			// whatever lists the payload holds.
			this.Tables = new List<TableDto>();
			this.Filters = new List<BaseFilterDto>();
		}

		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public string Identifier { get; set; }

		[DataMember]
		public string Name { get; set; }
		
		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public EPackageCategoryDto Category { get; set; }

		[DataMember]
		public List<TableDto> Tables { get; set; }

		[DataMember]
		public List<BaseFilterDto> Filters { get; set; }
	}
}
