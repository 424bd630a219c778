using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request input filter numeric dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestInputFilterNumericDto : BaseDownloadRequestInputFilterDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request input filter numeric dto
        /// </summary>
        public DownloadRequestInputFilterNumericDto()
        {
            Values = new List<string>();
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
            get => EInputFilterSubTypeDto.Numeric;
            set { }
        }

        /// <summary>
        ///     Gets or sets the values
        /// </summary>
        [DataMember]
        public List<string> Values { get; set; }
        #endregion
    }
}
