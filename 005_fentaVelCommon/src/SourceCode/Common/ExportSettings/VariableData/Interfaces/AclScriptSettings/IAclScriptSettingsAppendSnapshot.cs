/*
 * Read-only append-kind Acl script settings with a get-only script folder. ToMutableObject returns
 * an IAclScriptSettingsAppend or hands it back through an out parameter. Comparison is by value.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;

public interface IAclScriptSettingsAppendSnapshot: IEquatable<IAclScriptSettingsAppendSnapshot>, IAclScriptSettingsSnapshot, IContraVarianceConvertibleImmutable<IAclScriptSettingsAppend>,
    IConvertibleImmutable<IAclScriptSettingsAppendSnapshot, IAclScriptSettingsAppend>
{
    string ScriptFolder { get; }
}
