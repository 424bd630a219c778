/*
 * Mutable Acl script settings of the append kind, which adds a settable script folder. ToImmutable
 * converts to IAclScriptSettingsAppendSnapshot, by return value or through an out parameter.
 * Comparison is by value.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;

public interface IAclScriptSettingsAppend : IEquatable<IAclScriptSettingsAppend>, IAclScriptSettings, IContraVarianceConvertibleMutable<IAclScriptSettingsAppendSnapshot>,
    IConvertibleMutable<IAclScriptSettingsAppendSnapshot, IAclScriptSettingsAppend>
{
    string ScriptFolder { get; set; }
}
