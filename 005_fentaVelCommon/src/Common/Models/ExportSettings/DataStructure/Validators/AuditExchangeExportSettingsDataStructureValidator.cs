/*
 * Validates AuditExchange settings. It skips the file layer and goes straight to the general
 * export check, then requires the AuditExchange target format. Any other format throws the
 * invalid-type error with the object id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Validators
{
    public static class AuditExchangeExportSettingsDataStructureValidator
    {
        public static void Validate(IAuditExchangeExportSettingsDataStructure obj)
        {
            /* Validate always base instance */
            ExportSettingsDataStructureValidator.Validate(obj);

            if (obj.TargetFormatType != ETargetFormat.AuditExchange)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsTargetFormatInvalidType, objectId: obj.ObjectId);
            }
        }
    }
}
