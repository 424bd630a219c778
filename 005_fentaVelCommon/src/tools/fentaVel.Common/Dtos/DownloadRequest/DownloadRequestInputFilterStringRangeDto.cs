using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request input filter string range dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestInputFilterStringRangeDto : BaseDownloadRequestInputFilterDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request input filter string range dto
        /// </summary>
        public DownloadRequestInputFilterStringRangeDto()
        {
            Values = new List<StringTupleDto>();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets the datatype
        /// </summary>
        [DataMember]
        public override EFieldDataTypeDto DataType
        {
            get => EFieldDataTypeDto.String;
            set { }
        }

        /// <summary>
        ///     Gets the input filter sub type
        /// </summary>
        [DataMember]
        public override EInputFilterSubTypeDto InputFilterSubType
        {
            get => EInputFilterSubTypeDto.StringRange;
            set { }
        }

        /// <summary>
        ///     Gets or sets the values
        /// </summary>
        [DataMember]
        public List<StringTupleDto> Values { get; set; }
        #endregion
    }
}
