/*
 * Lists a predefined input filter template by a string TemplateId next to its Guid ObjectId, plus
 * name, description and data type, all settable and serialized.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The predefined input filter template dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class PredefinedInputFilterTemplateDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public string TemplateId { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public EFieldDataTypeDto DataType { get; set; }
    }
}
