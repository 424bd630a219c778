/*
 * Root of the master-data validator chain. It only delegates to the data-structure root, so it
 * adds no master-data rule of its own.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Validators
{
    public static class ExportSettingsMasterDataValidator
    {
        public static void Validate(IExportSettingsMasterData obj)
        {
            /* Validate always base instance */
            ExportSettingsDataStructureValidator.Validate(obj);
        }
    }
}
