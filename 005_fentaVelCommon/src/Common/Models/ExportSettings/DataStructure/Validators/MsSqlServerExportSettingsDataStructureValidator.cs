/*
 * Validates MsSql settings. Like AuditExchange, it bypasses the file layer and calls the general
 * check directly, then requires the MsSql target format. Otherwise it throws the invalid-type
 * error.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Validators
{
    public static class MsSqlServerExportSettingsDataStructureValidator
    {
        public static void Validate(IMsSqlServerExportSettingsDataStructure obj)
        {
            /* Validate always base instance */
            ExportSettingsDataStructureValidator.Validate(obj);

            if (obj.TargetFormatType != ETargetFormat.MsSql)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsTargetFormatInvalidType, objectId: obj.ObjectId);
            }
        }
    }
}
