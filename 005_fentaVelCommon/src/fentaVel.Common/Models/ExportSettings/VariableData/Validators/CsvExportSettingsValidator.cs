/*
 * Validates CSV export settings. It runs the file-level checks, which include the shared export
 * checks and the destination folder, then the CSV data-structure checks, then the field separator.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;
using System;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class CsvExportSettingsValidator
    {
        public static void Valdiate(ICsvExportSettings obj)
        {
            FileExportSettingsValidator.Validate(obj);
            CsvExportSettingsDataStructureValidator.Validate(obj);
            ValidateFieldSeparator(obj.ObjectId, obj.FieldSeparator);
        }

        /// <summary>
        /// Only null is rejected: "" passes, and so do ";" and a tab.
        /// </summary>
        public static void ValidateFieldSeparator(Guid objectId, string fieldSeparator)
        {
            if (fieldSeparator == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsFieldSeparatorNull, objectId);
            }
        }
    }
}
