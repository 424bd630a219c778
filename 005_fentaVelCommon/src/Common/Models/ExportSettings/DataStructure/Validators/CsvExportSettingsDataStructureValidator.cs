/*
 * Validates Csv settings. It runs the file-level chain first, then requires the Csv target format.
 * Any mismatch throws ExporterException with the invalid-type code and the object id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Validators
{
    public static class CsvExportSettingsDataStructureValidator
    {
        public static void Validate(ICsvExportSettingsDataStructure obj)
        {
            /* Validate always base instance */
            FileExportSettingsDataStructureValidator.Validate(obj);

            if (obj.TargetFormatType != ETargetFormat.Csv)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsTargetFormatInvalidType, objectId: obj.ObjectId);
            }
        }
    }
}
