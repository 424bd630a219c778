/*
 * Validates MsSql master data: first the general master-data chain, then the MsSql data-structure
 * check with its format rule. The base object check runs twice per call.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Validators
{
    public static class MsSqlServerExportSettingsMasterDataValidator
    {
        public static void Validate(IMsSqlServerExportSettingsMasterData obj)
        {
            /* Validate always base instance */
            ExportSettingsMasterDataValidator.Validate(obj);

            /* Validate always base instance */
            MsSqlServerExportSettingsDataStructureValidator.Validate(obj);
        }
    }
}
