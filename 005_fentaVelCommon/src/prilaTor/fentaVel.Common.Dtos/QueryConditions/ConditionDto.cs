/*
 * Single comparison condition made of a field name, an EOperatorTypeDto operator, a string Value
 * and the EscapeAndQuoteValues flag; it can sit as a leaf under an ExpressionDto.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.QueryConditions
{
	/// <summary>
	/// The condition dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class ConditionDto : BaseConditionDto
	{
		[DataMember]
		public string Fieldname { get; set; }

		[DataMember]
		public EOperatorTypeDto Operator { get; set; }

		[DataMember]
		public string Value { get; set; }

		[DataMember]
		public bool EscapeAndQuoteValues { get; set; }
	}
}
