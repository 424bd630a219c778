/*
 * Validates settings for formats that write files. It runs the shared export checks and the
 * file-level data-structure checks. It then requires a DestinationFolder object whose Directory is
 * not blank.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using System;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class FileExportSettingsValidator
    {
        public static void Validate(IFileExportSettings obj)
        {
            ExportSettingsValidator.Validate(obj);
            FileExportSettingsDataStructureValidator.Validate(obj);
            
            // Checked first because the next step reads Directory from this object.
            if (obj.DestinationFolder == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsDestinationFolderNull);
            }

            ValidateDestinationFolder(obj.ObjectId, obj.DestinationFolder.Directory);
        }

        /// <summary>
        /// Null, "" and "   " all throw the same error code.
        /// </summary>
        public static void ValidateDestinationFolder(Guid objectId, string destinationFolder)
        {
            if (string.IsNullOrWhiteSpace(destinationFolder))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsDestinationFolderNullOrEmpty, objectId);
            }
        }
    }
}
