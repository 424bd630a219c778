using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.QueryConditions
{
	/// <summary>
	/// The base condition dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	[KnownType(typeof(ConditionDto))]
	[KnownType(typeof(ConditionBetweenDto))]
	[KnownType(typeof(ConditionInDto))]
	[KnownType(typeof(ExpressionDto))]
	public abstract class BaseConditionDto
	{
	}
}
