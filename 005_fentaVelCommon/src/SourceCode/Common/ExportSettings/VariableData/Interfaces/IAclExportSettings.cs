/*
 * Mutable Acl export settings: file export settings plus the Acl data structure and a settable
 * script settings object. ToImmutable yields an IAclExportSettingsSnapshot, by return value or
 * through an out parameter. Comparison is by value.
 */
using System;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface IAclExportSettings : IEquatable<IAclExportSettings>, IFileExportSettings, IAclExportSettingsDataStructure, 
    IContraVarianceConvertibleMutable<IAclExportSettingsSnapshot>, IConvertibleMutable<IAclExportSettingsSnapshot, IAclExportSettings>
{
    /// <summary>
    /// Declared with the base script settings type, so the held object's SettingsType reports which
    /// kind it is.
    /// </summary>
    IAclScriptSettings ScriptSettings { get; set; }
}
