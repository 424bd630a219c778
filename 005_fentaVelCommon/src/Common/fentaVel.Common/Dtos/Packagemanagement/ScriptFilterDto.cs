/*
 * Represents a filter defined by a script string. Its data type is fixed to All, its scope to
 * Global and its type to Script. IsRequired is left as an ordinary settable property.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.Dtos.Packagemanagement.Base;

namespace fentaVel.Common.Dtos.Packagemanagement
{
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class ScriptFilterDto : BaseFilterDto
    {
        [DataMember]
        public String Script { get; set; }

        /// <summary>
        /// An auto-property override, so unlike the other filters shown it keeps whatever value is
        /// assigned, with false as the default.
        /// </summary>
        [DataMember]
        public override bool IsRequired { get; set; }

        [DataMember]
        public override EFieldDataTypeDto DataType { get => EFieldDataTypeDto.All; set => value = EFieldDataTypeDto.All; }

        [DataMember]
        public override EFilterScopeDto Scope { get => EFilterScopeDto.Global; set => value = EFilterScopeDto.Global; }

        [DataMember]
        public override EFilterTypeDto FilterType { get => EFilterTypeDto.Script; set => value = EFilterTypeDto.Script; }
    }
}
