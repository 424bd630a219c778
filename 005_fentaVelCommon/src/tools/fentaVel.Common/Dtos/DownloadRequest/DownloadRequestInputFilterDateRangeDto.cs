using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request input filter date range dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestInputFilterDateRangeDto : BaseDownloadRequestInputFilterDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request input filter date range dto
        /// </summary>
        public DownloadRequestInputFilterDateRangeDto()
        {
            Values = new List<DateTimeTupleDto>();
        }
        #endregion

        #region Properties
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
        ///     Gets the input filter sub type
        /// </summary>
        [DataMember]
        public override EInputFilterSubTypeDto InputFilterSubType
        {
            get => EInputFilterSubTypeDto.DateTimeRange;
            set { }
        }

        /// <summary>
        ///     Gets or sets the values
        /// </summary>
        [DataMember]
        public List<DateTimeTupleDto> Values { get; set; }
        #endregion
    }
}
