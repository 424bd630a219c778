/*
 * Joins two conditions with a logical operator, and HasBrackets records grouping. Both sides are
 * BaseConditionDto, so either can be another ExpressionDto: (A and B) or C nests one ExpressionDto
 * as ConditionOne of another.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.QueryConditions
{
	/// <summary>
	/// The expression dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class ExpressionDto : BaseConditionDto
	{
		[DataMember]
		public BaseConditionDto ConditionOne { get; set; }

		[DataMember]
		public BaseConditionDto ConditionTwo { get; set; }

		[DataMember]
		public ELogicalOperatorTypeDto LogicalOperator { get; set; }

		[DataMember]
		public bool HasBrackets { get; set; }
	}
}
