/*
 * Read-only execute-kind Acl script settings. It holds the same three strings as
 * IAclScriptSettingsExecute as getters. ToMutableObject returns that mutable type or passes it out
 * through an out parameter. Comparison is by value.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;

public interface IAclScriptSettingsExecuteSnapshot: IEquatable<IAclScriptSettingsExecuteSnapshot>, IAclScriptSettingsSnapshot, IContraVarianceConvertibleImmutable<IAclScriptSettingsExecute>,
    IConvertibleImmutable<IAclScriptSettingsExecuteSnapshot, IAclScriptSettingsExecute>
{
    string ScriptFolder { get; }
    string ExecuteScriptName { get; }
    string AclExecuteable { get; }
}
