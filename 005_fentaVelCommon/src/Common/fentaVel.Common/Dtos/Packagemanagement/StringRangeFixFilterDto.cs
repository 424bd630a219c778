/*
 * Represents a fixed string-range filter, made up of a clause and a list of StringTupleDto
 * entries. Data type, scope, filter type and the required flag are all constants.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.Dtos.Packagemanagement.Base;

namespace fentaVel.Common.Dtos.Packagemanagement
{
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class StringRangeFixFilterDto : BaseFilterDto
    {
        public StringRangeFixFilterDto()
        {
            // Builds an empty list for objects made in code. Deserialized objects get whatever the
            // payload holds instead.
            Values = new List<StringTupleDto>();
        }

        [DataMember]
        public EFilterClauseDto FilterClause { get; set; }

        /// <summary>
        /// Each entry is a StringTupleDto. This type puts no limit on the count, so an empty list
        /// is allowed.
        /// </summary>
        [DataMember]
        public List<StringTupleDto> Values { get; set; }

        [DataMember]
        public override bool IsRequired { get => true; set => value = true; }

        [DataMember]
        public override EFieldDataTypeDto DataType { get => EFieldDataTypeDto.String; set => value = EFieldDataTypeDto.String; }

        [DataMember]
        public override EFilterScopeDto Scope { get => EFilterScopeDto.Global; set => value = EFilterScopeDto.Global; }

        [DataMember]
        public override EFilterTypeDto FilterType { get => EFilterTypeDto.StringRangeFix; set => value = EFilterTypeDto.StringRangeFix; }
    }
}
