/*
 * Represents the None variant of the ACL script settings, which has no data of its own beyond the
 * base ObjectId. Its SettingsType always reads None.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class AclScriptSettingsNoneDto : BaseAclScriptSettingsDto
    {
        [DataMember]
        public override EAclScriptSettingsDto SettingsType { get => EAclScriptSettingsDto.None; set => value = EAclScriptSettingsDto.None; }
    }
}
