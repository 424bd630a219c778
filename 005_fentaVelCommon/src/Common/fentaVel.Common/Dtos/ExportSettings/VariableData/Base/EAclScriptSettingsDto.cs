/*
 * Serializable data-contract enum with three values, None, Append and Execute, which DataContract
 * serialization writes by member name.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData.Base
{
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EAclScriptSettingsDto
    {
        [EnumMember]
        None,

        [EnumMember]
        Append,

        [EnumMember]
        Execute
    }
}
