using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request numeric fix filter dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestNumericFixFilterDto : BaseDownloadRequestFilterDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request numeric fix filter dto
        /// </summary>
        public DownloadRequestNumericFixFilterDto()
        {
            Values = new List<string>();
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
            get => EFilterTypeDto.NumericFix;
            set { }
        }

        /// <summary>
        ///     Gets or sets the filter clause
        /// </summary>
        [DataMember]
        public EFilterClauseDto FilterClause { get; set; }

        /// <summary>
        ///     Gets or sets the filter value
        /// </summary>
        [DataMember]
        public List<string> Values { get; set; }
        #endregion
    }
}
