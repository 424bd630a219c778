using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    /// Download predefined filter. Cannot be serialized as stand-alone element: do not support inheritance from parent since i do not add KnownTypes for the child.
    /// </summary>
	[Serializable]
	[DataContract(Namespace = "http://vendor.example")]
	public sealed class DownloadRequestPredefinedFilterDto : BaseDownloadRequestFilterDto
	{
        [DataMember]
        public override bool IsRequired { get; set; } 
        [DataMember]
        public override EFieldDataTypeDto DataType { get; set; }
        [DataMember]
        public override EFilterScopeDto Scope { get { return EFilterScopeDto.System; } set { } }
        [DataMember]
		public override EFilterTypeDto FilterType{ get { return EFilterTypeDto.Predefined; } set {} }

        [DataMember]
        public EFilterClauseDto FilterClause { get { return EFilterClauseDto.Equal; }  set { } }
        [DataMember]
        public string InputDataTemplateId { get; set; }
        [DataMember]
        public BaseDownloadRequestPredefinedFilterSettingsDto Settings { get; set; }
    }
}
