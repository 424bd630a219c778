/*
 * Abstract base for input filters. It fixes FilterType to Input, leaves IsRequired, Scope and
 * FilterClause open to callers, and leaves DataType and InputFilterSubType for each subclass to
 * supply. Its KnownType list names six concrete subclasses for the serializer.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest.Base
{
	/// <summary>
	/// Abstract Dto describing a filter to be applied to exclude data when querying the database
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example")]
    [KnownType(typeof(DownloadRequestInputFilterDateDto))]
    [KnownType(typeof(DownloadRequestInputFilterDateRangeDto))]
    [KnownType(typeof(DownloadRequestInputFilterNumericDto))]
    [KnownType(typeof(DownloadRequestInputFilterNumericRangeDto))]
    [KnownType(typeof(DownloadRequestInputFilterStringDto))]
    [KnownType(typeof(DownloadRequestInputFilterStringRangeDto))]
    public abstract class BaseDownloadRequestInputFilterDto : BaseDownloadRequestFilterDto
	{
		[DataMember]
		public override bool IsRequired { get; set; }
        [DataMember]
		public override EFilterScopeDto Scope { get; set; }
		/// <summary>
		/// Setting this does nothing, so every input filter reports Input whatever data it was read
		/// from.
		/// </summary>
		[DataMember]
		public override EFilterTypeDto FilterType { get { return EFilterTypeDto.Input; } set { } }
		[DataMember]
		public EFilterClauseDto FilterClause { get; set; }
		[DataMember]
		public abstract EInputFilterSubTypeDto InputFilterSubType { get; set; }
	}
}
