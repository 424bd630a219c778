/*
 * Read-only Acl master data export settings, mirroring IAclExportSettingsMasterData with both path
 * strings as getters. ToMutableObject returns an IAclExportSettingsMasterData or hands it back
 * through an out parameter overload. The generic constraints pair this snapshot with that mutable
 * type.
 */
using System;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

public interface IAclExportSettingsMasterDataSnapshot : IEquatable<IAclExportSettingsMasterDataSnapshot>, IFileExportSettingsMasterDataSnapshot, IAclExportSettingsDataStructureSnapshot, 
    IContraVarianceConvertibleImmutable<IAclExportSettingsMasterData>, IConvertibleImmutable<IAclExportSettingsMasterDataSnapshot, IAclExportSettingsMasterData>
{
    string ScriptPath { get; }
    string AclExecuteablePath { get; }
}
