/*
 * Abstract root of the filter types in a download request. It holds id, name and description, and
 * declares the required flag, data type, scope and filter type for subclasses to supply. Its
 * KnownType list names twelve types, including the abstract input-filter base, so
 * DataContractSerializer can read and write them through this base type.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest.Base
{
    /// <summary>
    /// Polymorphic dto for describing a filter on top of a table
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example")]
    [KnownType(typeof(DownloadRequestDateTimeFixFilterDto))]
    [KnownType(typeof(DownloadRequestDateTimeRangeFixFilterDto))]
    [KnownType(typeof(DownloadRequestNumericFixFilterDto))]
    [KnownType(typeof(DownloadRequestNumericRangeFixFilterDto))]
    [KnownType(typeof(DownloadRequestScheduleFilterDto))]
    [KnownType(typeof(DownloadRequestStringFixFilterDto))]
    [KnownType(typeof(DownloadRequestStringRangeFixFilterDto))]
    [KnownType(typeof(BaseDownloadRequestInputFilterDto))]
    [KnownType(typeof(DownloadRequestPredefinedFilterDto))]
    [KnownType(typeof(DownloadRequestScriptFilterDto))]
    [KnownType(typeof(DownloadRequestStringNotEmptyFilterDto))]
    [KnownType(typeof(DownloadRequestStringEmptyFilterDto))]
    public abstract class BaseDownloadRequestFilterDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// Subclasses decide whether each of these four is settable or fixed. Fixed ones keep an
        /// empty setter because the abstract property demands a set accessor.
        /// </summary>
        [DataMember]
        public abstract bool IsRequired { get; set; } 
        [DataMember]
        public abstract EFieldDataTypeDto DataType { get; set; }
        [DataMember]
        public abstract EFilterScopeDto Scope { get; set; }
        [DataMember]
        public abstract EFilterTypeDto FilterType { get; set; }
    }
}
