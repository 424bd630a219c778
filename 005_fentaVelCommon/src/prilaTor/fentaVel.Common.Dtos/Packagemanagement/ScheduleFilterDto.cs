/*
 * Global, date-typed filter whose clause is always Between and whose type is Schedule. Unlike the
 * other date filters it has no Values list, and its IsRequired is settable.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The schedule filter dto.
	/// </summary>
	[Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class ScheduleFilterDto : BaseFilterDto
    {
		[DataMember]
		public EFilterClauseDto FilterClause
		{
			get
			{
				return EFilterClauseDto.Between;
			}
			set { }
		}

		/// <summary>
		/// Of the members declared here, this is the only one that keeps a written value.
		/// </summary>
		[DataMember]
		public override bool IsRequired { get; set; }

		[DataMember]
		public override EFieldDataTypeDto DataType
		{
			get
			{
				return EFieldDataTypeDto.Date;
			}
			set { }
		}
		[DataMember]
		public override EFilterScopeDto Scope
		{
			get
			{
				return EFilterScopeDto.Global;
			}
			set { }
		}
		
		[DataMember]
		public override EFilterTypeDto FilterType
		{
			get
			{
				return EFilterTypeDto.Schedule;
			}
			set { }
		}
	}
}
