using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request filter discrete settings dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestPredefinedFilterDiscreteSettingsDto : BaseDownloadRequestPredefinedFilterSettingsDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download request predefined filter discrete settings dto
        /// </summary>
        public DownloadRequestPredefinedFilterDiscreteSettingsDto()
        {
            Values = new List<string>();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets the settings type
        /// </summary>
        [DataMember]
        public override EPredefinedFilterSettingsDto SettingsType
        {
            get => EPredefinedFilterSettingsDto.Discrete;
            set { }
        }

        /// <summary>
        ///     Gets or sets the discrete values
        /// </summary>
        [DataMember]
        public List<string> Values { get; set; }
        #endregion
    }
}
