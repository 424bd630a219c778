using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request numeric range fix filter dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestNumericRangeFixFilterDto : BaseDownloadRequestFilterDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request numeric range fix filter dto
        /// </summary>
        public DownloadRequestNumericRangeFixFilterDto()
        {
            Values = new List<NumericTupleDto>();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets whether this is required
        /// </summary>
        [DataMember]
        public override bool IsRequired
        {
            get => true;
            set { }
        }

        /// <summary>
        ///     Gets the datatype
        /// </summary>
        [DataMember]
        public override EFieldDataTypeDto DataType
        {
            get => EFieldDataTypeDto.Numeric;
            set { }
        }

        /// <summary>
        ///     Gets the scope
        /// </summary>
        [DataMember]
        public override EFilterScopeDto Scope
        {
            get => EFilterScopeDto.Global;
            set { }
        }

        /// <summary>
        ///     Gets the filter type
        /// </summary>
        [DataMember]
        public override EFilterTypeDto FilterType
        {
            get => EFilterTypeDto.NumericRangeFix;
            set { }
        }

        /// <summary>
        ///     Gets the filter clause
        /// </summary>
        [DataMember]
        public EFilterClauseDto FilterClause
        {
            get => EFilterClauseDto.Between;
            set { }
        }

        /// <summary>
        ///     Gets or sets the filter value
        /// </summary>
        [DataMember]
        public List<NumericTupleDto> Values { get; set; }
        #endregion
    }
}
