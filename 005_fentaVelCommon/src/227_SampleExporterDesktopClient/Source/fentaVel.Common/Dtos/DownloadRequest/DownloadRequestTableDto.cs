/*
 * Describes one table in a download request: its identity, name and alias, whether it is active,
 * and the fields, dependencies and filter associations exported with it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    /// Dto describing table and related filters to be exported.
    /// </summary>
	[Serializable]
	[DataContract(Namespace = "http://vendor.example")]
	public sealed class DownloadRequestTableDto
	{
		/// <summary>
		/// Starts the three lists empty so code using new can add to them at once.
		/// DataContractSerializer skips constructors, so deserialized instances get these lists
		/// only from the payload.
		/// </summary>
		public DownloadRequestTableDto()
		{
			Fields = new List<DownloadRequestFieldDto>();
			Dependencies= new List<DownloadRequestDependencyDto>();
			FilterAssociations = new List<DownloadRequestFilterAssociationDto>();
		}

		[DataMember]
		public Guid ObjectId { get; set; }
		[DataMember]
		public bool IsActive { get; set; }
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public string Alias { get; set; }
		[DataMember]
		public bool SelectMaxFields { get; set; }

		[DataMember]
		public List<DownloadRequestFieldDto> Fields { get; set; }
		[DataMember]
		public List<DownloadRequestDependencyDto> Dependencies { get; set; } 
		[DataMember]
		public List<DownloadRequestFilterAssociationDto> FilterAssociations { get; set; } 
	}
}
