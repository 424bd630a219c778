/*
 * Required, global, numeric filter whose clause is always Between, with each NumericTupleDto in
 * Values giving one pair; every member but Values is fixed by its getter.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The numeric range fix filter dto.
	/// </summary>
	[Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class NumericRangeFixFilterDto : BaseFilterDto
    {
		public NumericRangeFixFilterDto()
		{
			this.Values = new List<NumericTupleDto>();
		}

		[DataMember]
		public EFilterClauseDto FilterClause
		{
			get
			{
				// Declared here rather than overridden, with an empty setter, so callers and
				// payloads cannot change the clause.
				return EFilterClauseDto.Between;
			}
			set { }
		}

		/// <summary>
		/// Each entry holds one pair as two strings, so the bounds are not checked as numbers here.
		/// </summary>
		[DataMember]
		public List<NumericTupleDto> Values { get; set; }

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
		public override EFieldDataTypeDto DataType
		{
			get
			{
				return EFieldDataTypeDto.Numeric;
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
				return EFilterTypeDto.NumericRangeFix;
			}
			set { }
		}
	}
}
