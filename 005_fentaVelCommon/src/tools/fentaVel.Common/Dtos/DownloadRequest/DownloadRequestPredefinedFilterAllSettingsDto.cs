using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request predefined filter all settings dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestPredefinedFilterAllSettingsDto : BaseDownloadRequestPredefinedFilterSettingsDto
    {
        #region Properties
        /// <summary>
        ///     Gets the settings type
        /// </summary>
        [DataMember]
        public override EPredefinedFilterSettingsDto SettingsType
        {
            get => EPredefinedFilterSettingsDto.All;
            set { }
        }
        #endregion
    }
}
