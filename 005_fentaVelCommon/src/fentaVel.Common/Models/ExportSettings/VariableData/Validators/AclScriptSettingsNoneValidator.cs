/*
 * Validates the None variant of ACL script settings. After the base validatable checks, only
 * SettingsType must equal None, and no further fields are required.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class AclScriptSettingsNoneValidator
    {
        public static void Validate(IAclScriptSettingsNone scriptSettings)
        {
            BaseValidatableObjectValidator.Validate(scriptSettings);

            if (scriptSettings.SettingsType != EAclScriptSettings.None)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExportSettingsAclScriptSettingsTypeInvalid, scriptSettings.ObjectId);
            }
        }
    }
}
