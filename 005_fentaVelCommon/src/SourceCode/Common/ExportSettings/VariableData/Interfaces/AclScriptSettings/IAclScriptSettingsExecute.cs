/*
 * Mutable Acl script settings of the execute kind. It adds three settable strings: script folder,
 * script name and executable. ToImmutable converts to IAclScriptSettingsExecuteSnapshot, by return
 * value or through an out parameter. Comparison is by value.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;

public interface IAclScriptSettingsExecute : IEquatable<IAclScriptSettingsExecute>, IAclScriptSettings, IContraVarianceConvertibleMutable<IAclScriptSettingsExecuteSnapshot>,
    IConvertibleMutable<IAclScriptSettingsExecuteSnapshot, IAclScriptSettingsExecute>
{
    string ScriptFolder { get; set; }
    string ExecuteScriptName { get; set; }
    string AclExecuteable { get; set; }
}
