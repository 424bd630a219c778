/*
 * Declares no members. It is an IAclScriptSettings variant, equatable with its own type and linked
 * to its snapshot through both conversion interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;

public interface IAclScriptSettingsNone : IEquatable<IAclScriptSettingsNone>, IAclScriptSettings, IContraVarianceConvertibleMutable<IAclScriptSettingsNoneSnapshot>,
    IConvertibleMutable<IAclScriptSettingsNoneSnapshot, IAclScriptSettingsNone>
{
}
