/*
 * Mutable master data export settings for the Acl target. They combine file export master data and
 * the Acl data structure with two settable path strings. ToImmutable yields an
 * IAclExportSettingsMasterDataSnapshot, either as a return value or through an out parameter
 * overload. Equality is by IEquatable against the same interface.
 */
using System;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

public interface IAclExportSettingsMasterData : IEquatable<IAclExportSettingsMasterData>, IFileExportSettingsMasterData, IAclExportSettingsDataStructure, 
    IContraVarianceConvertibleMutable<IAclExportSettingsMasterDataSnapshot>, IConvertibleMutable<IAclExportSettingsMasterDataSnapshot, IAclExportSettingsMasterData>
{
    string ScriptPath { get; set; }
    string AclExecuteablePath { get; set; }
}
