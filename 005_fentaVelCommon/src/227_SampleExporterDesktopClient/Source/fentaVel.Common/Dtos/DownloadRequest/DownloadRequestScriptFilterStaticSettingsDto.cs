/*
 * Static variant of the script filter settings, adding an optional From and To date.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    [Serializable]
    [DataContract(Namespace = "http://vendor.example")]
    public sealed class DownloadRequestScriptFilterStaticSettingsDto : BaseDownloadRequestScriptFilterSettingsDto
    {
        [DataMember]
        public override ERecurrenceValuesTypeDto SettingsType
        {
            get { return ERecurrenceValuesTypeDto.Static; }
            // The empty setter satisfies the abstract read-write property; incoming values are
            // dropped, and the getter always returns Static.
            set {}
        }

        [DataMember]
        public DateTime? From { get; set; }
        [DataMember]
        public DateTime? To { get; set; }
    }
}
