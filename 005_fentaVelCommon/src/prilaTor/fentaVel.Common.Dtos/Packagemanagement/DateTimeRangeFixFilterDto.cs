/*
 * Describes a required, global, date-typed filter whose clause is always Between, with each
 * DateTimeTupleDto in Values giving one pair of dates. Every property except Values is fixed by
 * its getter.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The date time range fix filter dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class DateTimeRangeFixFilterDto : BaseFilterDto
	{
		public DateTimeRangeFixFilterDto()
		{
			// Set only for instances built in code, since deserialization bypasses the
			// constructor.
			this.Values = new List<DateTimeTupleDto>();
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
		public override EFieldDataTypeDto DataType
		{
			get
			{
				return EFieldDataTypeDto.Date;
			}
			set { }
		}

		[DataMember]
		public EFilterClauseDto FilterClause
		{
			get
			{
				// FilterClause is declared here, not overridden, yet it also ignores writes, so
				// neither callers nor a payload can move it off Between.
				return EFilterClauseDto.Between;
			}
			set { }
		}

		[DataMember]
		public override bool IsRequired
		{
			get
			{
				return true;
			}
			set { }
		}
		
		[DataMember]
		public List<DateTimeTupleDto> Values { get; set; }

		[DataMember]
		public override EFilterTypeDto FilterType
		{
			get
			{
				return EFilterTypeDto.DateTimeRangeFix;
			}
			set { }
		}
	}
}
