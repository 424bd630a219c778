/*
 * Declares no members of its own. It is CSV master data built on the file master data base and the
 * CSV data structure, equatable with its own type and linked to its snapshot through both
 * conversion interfaces.
 */
using System;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

public interface ICsvExportSettingsMasterData : IEquatable<ICsvExportSettingsMasterData>, IFileExportSettingsMasterData, ICsvExportSettingsDataStructure, 
    IContraVarianceConvertibleMutable<ICsvExportSettingsMasterDataSnapshot>, IConvertibleMutable<ICsvExportSettingsMasterDataSnapshot, ICsvExportSettingsMasterData>
{
}
