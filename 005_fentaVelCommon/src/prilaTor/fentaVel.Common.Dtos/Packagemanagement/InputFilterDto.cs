/*
 * Filter whose clause, required flag, data type and scope are all plain settable members that
 * round-trip through serialization; only FilterType is fixed, always Input.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The input filter dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class InputFilterDto : BaseFilterDto
	{
		[DataMember]
		public EFilterClauseDto FilterClause { get; set; }

		[DataMember]
		public override bool IsRequired { get; set; }

		[DataMember]
		public override EFieldDataTypeDto DataType { get; set; }

		/// <summary>
		/// Unlike the fixed-value filters, Scope here keeps whatever EFilterScopeDto value is
		/// written.
		/// </summary>
		[DataMember]
		public override EFilterScopeDto Scope { get; set; }
		
		[DataMember]
		public override EFilterTypeDto FilterType
		{
			get
			{
				return EFilterTypeDto.Input;
			}
			set { }
		}
	}
}
