using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request date time fix filter dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestDateTimeFixFilterDto : BaseDownloadRequestFilterDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request date time fix filter dto
        /// </summary>
        public DownloadRequestDateTimeFixFilterDto()
        {
            Values = new List<DateTime>();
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
            get => EFieldDataTypeDto.Date;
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
            get => EFilterTypeDto.DateTimeFix;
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
        public List<DateTime> Values { get; set; }
        #endregion
    }
}
