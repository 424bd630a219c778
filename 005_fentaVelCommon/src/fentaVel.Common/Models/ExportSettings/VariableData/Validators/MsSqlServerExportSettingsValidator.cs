/*
 * Validates SQL Server export settings with the shared export checks and the SQL Server
 * data-structure checks. No file-level checks run, so no destination folder is required.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class MsSqlServerExportSettingsValidator
    {
        public static void Validate(IMsSqlServerExportSettings obj)
        {
            ExportSettingsValidator.Validate(obj);
            MsSqlServerExportSettingsDataStructureValidator.Validate(obj);
        }
    }
}
