/*
 * Validates Acl data-structure settings. It runs the file-level chain first, then requires the
 * target format to be Acl. Any other format throws ExporterException with the invalid-type code
 * and the object id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Validators
{
    public static class AclExportSettingsDataStructureValidator
    {
        public static void Validate(IAclExportSettingsDataStructure obj)
        {
            /* Validate always base instance */
            FileExportSettingsDataStructureValidator.Validate(obj);

            // For example, a Csv format on an Acl object fails here after the base checks pass.
            if (obj.TargetFormatType != ETargetFormat.Acl)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsTargetFormatInvalidType, objectId: obj.ObjectId);
            }
        }
    }
}
