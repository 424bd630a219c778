/*
 * Entry point for the checks shared by all export formats. It delegates to the data-structure
 * validator, and the format validators here call it before their own checks.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class ExportSettingsValidator
    {
        public static void Validate(IExportSettings obj)
        {
            ExportSettingsDataStructureValidator.Validate(obj);
        }
    }
}
