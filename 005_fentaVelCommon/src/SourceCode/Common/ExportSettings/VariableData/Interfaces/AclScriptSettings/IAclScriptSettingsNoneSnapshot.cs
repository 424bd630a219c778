/*
 * Declares no members. It is the snapshot of the IAclScriptSettingsNone variant, equatable with
 * its own type, and names the mutable variant as target of both conversion interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;

public interface IAclScriptSettingsNoneSnapshot: IEquatable<IAclScriptSettingsNoneSnapshot>, IAclScriptSettingsSnapshot, IContraVarianceConvertibleImmutable<IAclScriptSettingsNone>,
    IConvertibleImmutable<IAclScriptSettingsNoneSnapshot, IAclScriptSettingsNone>
{
}
