/*
 * Abstract base for the settings of a predefined filter; KnownType registers the All and Discrete
 * settings subclasses so they serialize through this type.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest.Base
{
    /// <summary>
    /// Used within DownloadRequestPredefinedFilterDto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example")]
    [KnownType(typeof(DownloadRequestPredefinedFilterAllSettingsDto))]
    [KnownType(typeof(DownloadRequestPredefinedFilterDiscreteSettingsDto))]
    public abstract class BaseDownloadRequestPredefinedFilterSettingsDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }
        /// <summary>
        /// Subclasses report their own variant here, which tells readers of the data which settings
        /// type is present.
        /// </summary>
        [DataMember]
        public abstract EPredefinedFilterSettingsDto SettingsType { get; set; }
    }
}
