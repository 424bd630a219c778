/*
 * Mutable base for Acl script settings. It is validatable, converts to its snapshot through an out
 * parameter, and reports its kind.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface IAclScriptSettings: IValidatableObject, IContraVarianceConvertibleMutable<IAclScriptSettingsSnapshot>
{
    EAclScriptSettings SettingsType { get; }
}
