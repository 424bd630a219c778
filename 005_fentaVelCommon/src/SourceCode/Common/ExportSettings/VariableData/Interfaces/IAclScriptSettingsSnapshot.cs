/*
 * Read-only base for Acl script settings. It reports its kind and converts to the mutable base
 * through an out parameter.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface IAclScriptSettingsSnapshot : IImmutableObject, IContraVarianceConvertibleImmutable<IAclScriptSettings>
{
    EAclScriptSettings SettingsType { get; }
}
