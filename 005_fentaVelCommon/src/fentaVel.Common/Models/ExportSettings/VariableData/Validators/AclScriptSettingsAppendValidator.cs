/*
 * Validates the Append variant of ACL script settings. It runs the base validatable checks first,
 * then confirms that SettingsType really is Append. Finally it requires a ScriptFolder that is not
 * blank.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;
using System;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class AclScriptSettingsAppendValidator
    {
        public static void Validate(IAclScriptSettingsAppend scriptSettings)
        {
            BaseValidatableObjectValidator.Validate(scriptSettings);

            if (scriptSettings.SettingsType != EAclScriptSettings.Append)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsAclScriptSettingsTypeInvalid, scriptSettings.ObjectId);
            }

            ValidateScriptFolder(scriptSettings.ObjectId, scriptSettings.ScriptFolder);
        }

        /// <summary>
        /// Public so a single field can be checked on its own; null, "" and whitespace such as "
        /// " all throw.
        /// </summary>
        public static void ValidateScriptFolder(Guid objectId, string scriptFolder)
        {
            if (string.IsNullOrWhiteSpace(scriptFolder))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsAclScriptSettingsScriptFolderNullOrEmpty, objectId);
            }
        }
    }
}
