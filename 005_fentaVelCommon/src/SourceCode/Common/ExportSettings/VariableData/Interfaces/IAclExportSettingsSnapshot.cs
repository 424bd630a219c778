/*
 * Read-only Acl export settings that mirror IAclExportSettings. Script settings are exposed as the
 * base snapshot type, so SettingsType tells their kind. ToMutableObject returns an
 * IAclExportSettings, directly or through an out parameter. Comparison is by value.
 */
using System;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface IAclExportSettingsSnapshot : IEquatable<IAclExportSettingsSnapshot>, IFileExportSettingsSnapshot, IAclExportSettingsDataStructureSnapshot, 
    IContraVarianceConvertibleImmutable<IAclExportSettings>, IConvertibleImmutable<IAclExportSettingsSnapshot, IAclExportSettings>
{
    IAclScriptSettingsSnapshot ScriptSettings { get; }
}
