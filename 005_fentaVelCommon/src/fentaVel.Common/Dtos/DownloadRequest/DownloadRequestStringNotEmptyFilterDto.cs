/*
 * Filter for string fields that are not empty. It carries no values and fixes all four inherited
 * properties to required, String, Global and StringNotEmpty.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    [Serializable]
    [DataContract(Namespace = "http://vendor.example")]
    public sealed class DownloadRequestStringNotEmptyFilterDto : BaseDownloadRequestFilterDto
    {
        /// <summary>
        /// The empty setters discard assigned values, including deserialized ones.
        /// </summary>
        [DataMember]
        public override bool IsRequired { get { return true; } set { } }
        [DataMember]
        public override EFieldDataTypeDto DataType { get { return EFieldDataTypeDto.String; } set { } }
        [DataMember]
        public override EFilterScopeDto Scope { get { return EFilterScopeDto.Global; } set { } }
        [DataMember]
        public override EFilterTypeDto FilterType { get { return EFilterTypeDto.StringNotEmpty; } set { } }
    }
}
