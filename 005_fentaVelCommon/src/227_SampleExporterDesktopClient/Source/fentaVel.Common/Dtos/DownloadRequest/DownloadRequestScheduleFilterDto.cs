using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    /// Download schedule filter. Cannot be serialized as stand-alone element: do not support inheritance from parent since i do not add KnownTypes for the child.
    /// </summary>
	[Serializable]
	[DataContract(Namespace = "http://vendor.example")]
	public sealed class DownloadRequestScheduleFilterDto : BaseDownloadRequestFilterDto
	{
        [DataMember]
        public override bool IsRequired { get; set; }
        [DataMember]
        public override EFieldDataTypeDto DataType { get { return EFieldDataTypeDto.Date; } set { } }
        [DataMember]
        public override EFilterScopeDto Scope { get { return EFilterScopeDto.Global; } set { } }
        [DataMember]
		public override EFilterTypeDto FilterType { get { return EFilterTypeDto.Schedule; } set { } }

        [DataMember]
        public EFilterClauseDto FilterClause { get { return EFilterClauseDto.Between; } set { } }

		[DataMember]
		public BaseDownloadRequestScheduleFilterSettingsDto Settings { get; set; }
	}
}
