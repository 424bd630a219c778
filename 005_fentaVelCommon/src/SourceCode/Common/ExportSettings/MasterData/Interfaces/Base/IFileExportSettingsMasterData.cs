/*
 * Master data for file-based exports, joining the master data base and the file data structure.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;

public interface IFileExportSettingsMasterData : IExportSettingsMasterData, IFileExportSettingsDataStructure
{
}
