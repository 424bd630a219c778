/*
 * Bundles the data of a template download: the TemplateId, its tables as a list of table entries,
 * and two SQL texts, CreateSql and SelectSql.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace fentaVel.Common.Dtos.Packagemanagement
{
	/// <summary>
	/// The predefined input filter template download information dto.
	/// </summary>
	[Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class PredefinedInputFilterTemplateDownloadInformationDto
    {
		public PredefinedInputFilterTemplateDownloadInformationDto()
		{
			// Starts empty only for instances built in code.
			this.Tables = new List<PredefinedInputFilterTemplateDownloadInformationTableDto>();
		}

		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public string TemplateId { get; set; }

		[DataMember]
		public List<PredefinedInputFilterTemplateDownloadInformationTableDto> Tables { get; set; }

		/// <summary>
		/// Held as plain strings; this type neither builds nor checks the SQL.
		/// </summary>
		[DataMember]
		public string CreateSql { get; set; }

		[DataMember]
		public string SelectSql { get; set; }
	}
}
