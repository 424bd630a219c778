/*
 * Abstract base for the settings attached to a script filter. The KnownType attributes let
 * DataContractSerializer accept the dynamic and static subclasses wherever this base type is
 * declared.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest.Base
{
    /// <summary>
    /// Used within DownloadRequestScriptFilterDto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example")]
    [KnownType(typeof(DownloadRequestScriptFilterDynamicSettingsDto))]
    [KnownType(typeof(DownloadRequestScriptFilterStaticSettingsDto))]
    public abstract class BaseDownloadRequestScriptFilterSettingsDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }
        /// <summary>
        /// Each subclass pins this to its own value, so the serialized data shows which settings
        /// variant is present.
        /// </summary>
        [DataMember]
        public abstract ERecurrenceValuesTypeDto SettingsType { get; set; }
    }
}
