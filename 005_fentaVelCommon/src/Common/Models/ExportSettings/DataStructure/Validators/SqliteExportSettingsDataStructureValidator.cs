/*
 * Validates Sqlite settings. It runs the file-level chain first, then requires the Sqlite target
 * format. Any mismatch throws ExporterException with the invalid-type code and the object id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Validators
{
    public static class SqliteExportSettingsDataStructureValidator
    {
        public static void Validate(ISqliteExportSettingsDataStructure obj)
        {
            /* Validate always base instance */
            FileExportSettingsDataStructureValidator.Validate(obj);

            if (obj.TargetFormatType != ETargetFormat.Sqlite)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsTargetFormatInvalidType, objectId: obj.ObjectId);
            }
        }
    }
}
