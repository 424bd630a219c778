/*
 * Condition matching one field against a list of string values, with the EscapeAndQuoteValues
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.QueryConditions
{
	/// <summary>
	/// The condition in dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class ConditionInDto : BaseConditionDto
	{
		[DataMember]
		public string Fieldname { get; set; }

		/// <summary>
		/// No constructor sets this, so a new instance has Values null until it is assigned.
		/// </summary>
		[DataMember]
		public List<string> Values { get; set; }

		[DataMember]
		public bool EscapeAndQuoteValues { get; set; }
	}
}
