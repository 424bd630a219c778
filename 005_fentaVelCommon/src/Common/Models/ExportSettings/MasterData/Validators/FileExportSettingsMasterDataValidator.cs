/*
 * Runs the general master-data check, then the file data-structure check. Both paths end at the
 * same base object check, so that check runs twice.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Validators
{
    public static class FileExportSettingsMasterDataValidator
    {
        public static void Validate(IFileExportSettingsMasterData obj)
        {
            /* Validate always base instance */
            ExportSettingsMasterDataValidator.Validate(obj);

            /* Validate always base instance */
            FileExportSettingsDataStructureValidator.Validate(obj);
        }
    }
}
