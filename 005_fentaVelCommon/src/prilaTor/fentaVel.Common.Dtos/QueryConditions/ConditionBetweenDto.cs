/*
 * Condition testing one field against a range given as FromValue and ToValue strings, with the
 * EscapeAndQuoteValues flag. KnownType on BaseConditionDto lets it stand wherever a base condition
 * is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.QueryConditions
{
	/// <summary>
	/// The condition between dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class ConditionBetweenDto : BaseConditionDto
	{
		[DataMember]
		public string Fieldname { get; set; }

		[DataMember]
		public string FromValue { get; set; }

		[DataMember]
		public string ToValue { get; set; }

		[DataMember]
		public bool EscapeAndQuoteValues { get; set; }
	}
}
