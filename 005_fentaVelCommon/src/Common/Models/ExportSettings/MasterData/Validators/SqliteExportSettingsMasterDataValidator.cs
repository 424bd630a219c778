/*
 * Validates Sqlite master data: first the file-level master-data chain, then the Sqlite
 * data-structure check, which enforces the Sqlite format. The base check is reached three times.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Validators
{
    public static class SqliteExportSettingsMasterDataValidator
    {
        public static void Validate(ISqliteExportSettingsMasterData obj)
        {
            /* Validate always base instance */
            FileExportSettingsMasterDataValidator.Validate(obj);

            /* Validate always base instance */
            SqliteExportSettingsDataStructureValidator.Validate(obj);
        }
    }
}
