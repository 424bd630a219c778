/*
 * Root of the export-settings validator chain. Every format validator shown ends here, and this
 * method adds no rule beyond the base object check.
 */
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Validators
{
    public static class ExportSettingsDataStructureValidator
    {
        public static void Validate(IExportSettingsDataStructure obj)
        {
            /* Validate always base instance */
            BaseObjectValidator.Validate(obj);
        }
    }
}
