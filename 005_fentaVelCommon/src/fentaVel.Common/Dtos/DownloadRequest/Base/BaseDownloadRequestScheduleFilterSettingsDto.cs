/*
 * Abstract base for the settings of a schedule filter; KnownType registers its dynamic and static
 * subclasses so DataContractSerializer handles them through this type.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest.Base
{
    /// <summary>
    /// Used within DownloadRequestScheduleFilterDto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example")]
    [KnownType(typeof(DownloadRequestScheduleFilterDynamicSettingsDto))]
    [KnownType(typeof(DownloadRequestScheduleFilterStaticSettingsDto))]
    public abstract class BaseDownloadRequestScheduleFilterSettingsDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }
        /// <summary>
        /// The shown subclasses fix this to Dynamic or Static and ignore assignments.
        /// </summary>
        [DataMember]
        public abstract ERecurrenceValuesTypeDto SettingsType { get; set; }
    }
}
