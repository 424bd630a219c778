using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request input filter numeric range dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestInputFilterNumericRangeDto : BaseDownloadRequestInputFilterDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request input filter numeric range dto
        /// </summary>
        public DownloadRequestInputFilterNumericRangeDto()
        {
            Values = new List<NumericTupleDto>();
        }
        #endregion

        #region Properties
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
        ///     Gets the input filter sub type
        /// </summary>
        [DataMember]
        public override EInputFilterSubTypeDto InputFilterSubType
        {
            get => EInputFilterSubTypeDto.NumericRange;
            set { }
        }

        /// <summary>
        ///     Gets or sets the values
        /// </summary>
        [DataMember]
        public List<NumericTupleDto> Values { get; set; }
        #endregion
    }
}
