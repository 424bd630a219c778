/*
 * Validates ACL export settings in layers. It runs the file-level checks (which start with the
 * shared export checks), then the ACL data-structure checks, then WordWrapAfter. It then requires
 * ScriptSettings and hands over to that object's own Validate. The first failing check throws
 * ExporterException, so later checks do not run. WordWrapAfter can be checked as text or as a
 * nullable integer.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.ExportSettings.DataStructure.Validators;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;
using System;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class AclExportSettingsValidator
    {
        public static void Validate(IAclExportSettings obj)
        {
            FileExportSettingsValidator.Validate(obj);
            AclExportSettingsDataStructureValidator.Validate(obj);
            ValidateWordWrapAfter(obj.ObjectId, obj.WordWrapAfter);

            // Checked before the call below, which would otherwise dereference null.
            if (obj.ScriptSettings == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsAclTargetFormatSettingsIsNull, obj.ObjectId);
            }

            obj.ScriptSettings.Validate();
        }

        /// <summary>
        /// A null string passes. Any other value must parse as a non-negative int: "12" passes,
        /// "abc" or "" fails as not a number, and "-3" fails as negative.
        /// </summary>
        public static void ValidateWordWrapAfter(Guid objectId, string wordWrapAfter)
        {
            if (wordWrapAfter == null) { return; }

            // Default int.TryParse tolerates surrounding whitespace, so " 5 " passes. A value
            // beyond int range, such as "99999999999", fails parsing and is reported as not a
            // number.
            if (!int.TryParse(wordWrapAfter, out int n))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsWordWrapAfterIsNotANumber, objectId);
            }

            if (n < 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsWordWrapAfterIsNegative, objectId);
            }
        }

        /// <summary>
        /// Null and zero pass; -1 throws ExportSettingsWordWrapAfterIsNegative.
        /// </summary>
        public static void ValidateWordWrapAfter(Guid objectId, int? wordWrapAfter)
        {
            if (wordWrapAfter.HasValue && wordWrapAfter.Value < 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsWordWrapAfterIsNegative, objectId);
            }
        }
    }
}
