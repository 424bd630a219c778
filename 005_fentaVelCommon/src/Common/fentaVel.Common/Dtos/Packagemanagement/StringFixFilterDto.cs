/*
 * Represents a fixed-value string filter, made up of a clause and a list of values. Required,
 * scope and filter type are pinned, but DataType stays settable, so the filter can carry a data
 * type other than String.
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
    public sealed class StringFixFilterDto : BaseFilterDto
    {
        /// <summary>
        /// Gives objects built in code an empty list. Deserialization does not run this
        /// constructor.
        /// </summary>
        public StringFixFilterDto()
        {
            Values = new List<string>();
        }

        [DataMember]
        public EFilterClauseDto FilterClause { get; set; }

        [DataMember]
        public List<String> Values { get; set; }

        [DataMember]
        public override bool IsRequired { get => true; set => value = true; }

        /// <summary>
        /// The only overridden property here that stores its value, so it defaults to the enum's
        /// zero member until set.
        /// </summary>
        [DataMember]
        public override EFieldDataTypeDto DataType { get; set; }

        [DataMember]
        public override EFilterScopeDto Scope { get => EFilterScopeDto.Global; set => value = EFilterScopeDto.Global; }

        [DataMember]
        public override EFilterTypeDto FilterType { get => EFilterTypeDto.StringFix; set => value = EFilterTypeDto.StringFix; }
    }
}
