/*
 * Layer for file-based formats, called by the Acl, Csv and Sqlite validators. It only forwards to
 * the general export-settings check.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Validators
{
    public static class FileExportSettingsDataStructureValidator
    {
        public static void Validate(IFileExportSettingsDataStructure obj)
        {
            /* Validate always base instance */
            ExportSettingsDataStructureValidator.Validate(obj);
        }
    }
}
