/*
 * Represents the Execute variant of the ACL script settings, which names the script folder, the
 * script to run and the executable to run it with. SettingsType is fixed to Execute.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class AclScriptSettingsExecuteDto : BaseAclScriptSettingsDto
    {
        [DataMember]
        public String ScriptFolder { get; set; }

        [DataMember]
        public String ExecuteScriptName { get; set; }

        [DataMember]
        public String AclExecuteable { get; set; }

        [DataMember]
        public override EAclScriptSettingsDto SettingsType { get => EAclScriptSettingsDto.Execute; set => value = EAclScriptSettingsDto.Execute; }
    }
}
