/*
 * Describes a required, global, date-typed filter that matches a field against a list of fixed
 * DateTime values under a FilterClause the caller picks. Scope, DataType, IsRequired and
 * FilterType are pinned by their getters, so only FilterClause and Values carry data that survives
 * serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The date time fix filter dto.
	/// </summary>
	[Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class DateTimeFixFilterDto : BaseFilterDto
    {
		public DateTimeFixFilterDto()
		{
			// Values starts empty only for instances built in code; DataContractSerializer does
			// not run constructors, so a payload without Values leaves it null.
			this.Values = new List<DateTime>();
		}

		[DataMember]
		public override EFilterScopeDto Scope
		{
			get
			{
				return EFilterScopeDto.Global;
			}
			// The empty setter accepts the value read during deserialization and drops it, so the
			// getter keeps returning Global.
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
		public override bool IsRequired
		{
			get
			{
				return true;
			}
			set { }
		}

		[DataMember]
		public EFilterClauseDto FilterClause { get; set; }
		
		[DataMember]
		public List<DateTime> Values { get; set; }

		[DataMember]
		public override EFilterTypeDto FilterType
		{
			get
			{
				return EFilterTypeDto.DateTimeFix;
			}
			set { }
		}
	}
}
