using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request input filter date dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestInputFilterDateDto : BaseDownloadRequestInputFilterDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request input filter date dto
        /// </summary>
        public DownloadRequestInputFilterDateDto()
        {
            Values = new List<DateTime>();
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
            get => EInputFilterSubTypeDto.DateTime;
            set { }
        }

        /// <summary>
        ///     Gets or sets the values
        /// </summary>
        [DataMember]
        public List<DateTime> Values { get; set; }
        #endregion
    }
}
