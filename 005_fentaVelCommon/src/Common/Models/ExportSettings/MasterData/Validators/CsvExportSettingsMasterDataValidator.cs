/*
 * Validates Csv master data: first the file-level master-data chain, then the Csv data-structure
 * check, which enforces the Csv format. One call reaches the base object check three times.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Validators
{
    public static class CsvExportSettingsMasterDataValidator
    {
        public static void Validate(ICsvExportSettingsMasterData obj)
        {
            /* Validate always base instance */
            FileExportSettingsMasterDataValidator.Validate(obj);

            /* Validate always base instance */
            CsvExportSettingsDataStructureValidator.Validate(obj);
        }
    }
}
