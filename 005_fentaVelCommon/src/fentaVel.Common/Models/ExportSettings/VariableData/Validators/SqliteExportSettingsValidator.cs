/*
 * Validates SQLite export settings. The file-level checks run first, so a destination folder is
 * required, and then the SQLite data-structure checks.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class SqliteExportSettingsValidator
    {
        public static void Valdiate(ISqliteExportSettings obj)
        {
            FileExportSettingsValidator.Validate(obj);
            SqliteExportSettingsDataStructureValidator.Validate(obj);
        }
    }
}
