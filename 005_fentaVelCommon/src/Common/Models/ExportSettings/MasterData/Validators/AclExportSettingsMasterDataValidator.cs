/*
 * Validates Acl master data: first the file-level master-data chain, then the Acl data-structure
 * check, which enforces the Acl format. One call reaches the base object check three times.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Validators
{
    public static class AclExportSettingsMasterDataValidator
    {
        public static void Validate(IAclExportSettingsMasterData obj)
        {
            /* Validate always base instance */
            FileExportSettingsMasterDataValidator.Validate(obj);

            /* Validate always base instance */
            AclExportSettingsDataStructureValidator.Validate(obj);
        }
    }
}
