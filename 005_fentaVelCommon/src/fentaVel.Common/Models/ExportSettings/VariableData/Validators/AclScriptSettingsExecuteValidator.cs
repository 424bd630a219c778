/*
 * Validates the Execute variant of ACL script settings. It runs the base validatable checks, then
 * confirms that SettingsType is Execute. It then requires three non-blank strings in a fixed
 * order: ScriptFolder, ExecuteScriptName and AclExecuteable. Each missing field has its own error
 * code.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;
using System;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class AclScriptSettingsExecuteValidator
    {
        public static void Validate(IAclScriptSettingsExecute scriptSettings)
        {
            BaseValidatableObjectValidator.Validate(scriptSettings);

            if (scriptSettings.SettingsType != EAclScriptSettings.Execute)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsAclScriptSettingsTypeInvalid, scriptSettings.ObjectId);
            }

            // Order matters for the reported error: if all three strings are blank, only the
            // ScriptFolder error is thrown.
            ValidateScriptFolder(scriptSettings.ObjectId, scriptSettings.ScriptFolder);
            ValidateExecuteScriptName(scriptSettings.ObjectId, scriptSettings.ExecuteScriptName);
            ValidateAclExecuteable(scriptSettings.ObjectId, scriptSettings.AclExecuteable);
        }

        /// <summary>
        /// Uses the same error code as the folder check for the Append variant, so both variants
        /// report a missing folder identically.
        /// </summary>
        public static void ValidateScriptFolder(Guid objectId, string scriptFolder)
        {
            if (string.IsNullOrWhiteSpace(scriptFolder))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsAclScriptSettingsScriptFolderNullOrEmpty, objectId);
            }
        }

        public static void ValidateExecuteScriptName(Guid objectId, string executeScriptName)
        {
            if (string.IsNullOrWhiteSpace(executeScriptName))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsAclScriptSettingsExecuteScriptNullOrEmpty, objectId);
            }
        }

        /// <summary>
        /// Rejects null, empty and whitespace-only values alike.
        /// </summary>
        public static void ValidateAclExecuteable(Guid objectId, string aclExecuteable)
        {
            if (string.IsNullOrWhiteSpace(aclExecuteable))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsAclScriptSettingsAclExecuteableNullOrEmpty, objectId);
            }
        }
    }
}
