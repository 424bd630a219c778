/*
 * Validates audit exchange export settings. It runs the shared export checks, not the file-level
 * ones, so no destination folder is needed. After the data-structure checks it requires at least
 * one entry in AxMappings. The individual mappings are not inspected here.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class AuditExchangeExportSettingsValidator
    {
        public static void Validate(IAuditExchangeExportSettings obj)
        {
            ExportSettingsValidator.Validate(obj);
            AuditExchangeExportSettingsDataStructureValidator.Validate(obj);

            if (obj.AxMappings.Count == 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsAuditExchangeMappingsNoValue, obj.ObjectId);
            }
        }
    }
}
