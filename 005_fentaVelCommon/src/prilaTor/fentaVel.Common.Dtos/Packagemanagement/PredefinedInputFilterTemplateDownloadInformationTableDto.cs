/*
 * Describes one table in a template download by its name, a Filter string and a list of field
 * names.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The predefined input filter template download information table dto.
	/// </summary>
	[Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class PredefinedInputFilterTemplateDownloadInformationTableDto
    {
		public PredefinedInputFilterTemplateDownloadInformationTableDto()
		{
			// Fields starts empty only when built in code; a deserialized instance keeps whatever
			// list, or null, the payload holds.
			this.Fields = new List<string>();
		}

		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Filter { get; set; }

		[DataMember]
		public List<string> Fields { get; set; }
	}
}
