/*
 * Required, global, numeric filter that matches against a list of fixed values under a
 * caller-chosen FilterClause; Scope, DataType, IsRequired and FilterType are pinned by their
 * getters.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The numeric fix filter dto.
	/// </summary>
	[Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class NumericFixFilterDto : BaseFilterDto
    {
		public NumericFixFilterDto()
		{
			// Filled only for instances built in code, because DataContractSerializer bypasses
			// constructors.
			this.Values = new List<string>();
		}

		[DataMember]
		public EFilterClauseDto FilterClause { get; set; }

		/// <summary>
		/// Numbers are kept as strings, so this type enforces no parsing or format rule: 10 and 1.5
		/// both travel as text.
		/// </summary>
		[DataMember]
		public List<string> Values { get; set; }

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
				return EFilterTypeDto.NumericFix;
			}
			set { }
		}
	}
}
