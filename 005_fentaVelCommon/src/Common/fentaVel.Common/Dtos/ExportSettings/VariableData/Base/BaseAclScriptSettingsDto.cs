/*
 * Abstract root of the three ACL script-settings variants. Its KnownType attributes let a property
 * typed as this base deserialize into the concrete class.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData.Base
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    [KnownType(typeof(AclScriptSettingsAppendDto))]
    [KnownType(typeof(AclScriptSettingsExecuteDto))]
    [KnownType(typeof(AclScriptSettingsNoneDto))]
    public abstract class BaseAclScriptSettingsDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Each subclass overrides this with a constant, so a caller can switch on it instead of
        /// testing the runtime type.
        /// </summary>
        [DataMember]
        public abstract EAclScriptSettingsDto SettingsType { get; set; }
    }
}
