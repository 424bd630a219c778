/*
 * Dynamic variant of the script filter settings, with no members beyond the inherited ObjectId.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    [Serializable]
    [DataContract(Namespace = "http://vendor.example")]
    public sealed class DownloadRequestScriptFilterDynamicSettingsDto: BaseDownloadRequestScriptFilterSettingsDto
    {
        [DataMember]
        public override ERecurrenceValuesTypeDto SettingsType
        {
            get { return ERecurrenceValuesTypeDto.Dynamic; }
            // Discards assigned values, including deserialized ones, so the type always reports
            // Dynamic.
            set {}
        }
    }
}
