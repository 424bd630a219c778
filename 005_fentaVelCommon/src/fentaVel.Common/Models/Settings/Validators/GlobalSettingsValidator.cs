/*
 * Checks a global settings object and throws ExporterException with a specific error code on the
 * first rule it breaks. It runs the shared base validation, then the security level range, then
 * whether a global password may be used at that level, and then whether the password value fits
 * the flag.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.Settings.Interfaces;

namespace fentaVel.Common.Models.Settings.Validators
{
    public static class GlobalSettingsValidator
    {
        public static void Validate(IGlobalSettings obj)
        {
            // Base object validation
            BaseValidatableObjectValidator.Validate(obj);

            // Specific validation
            ValidateSecurityLevel(obj.SecurityLevel);
            // Example: level 3 with UseGlobalPassword true fails here with
            // UseGlobalPasswordInvalid, before the password itself is examined.
            ValidateUseGlobalPasswordWithSecurityLevel(obj.UseGlobalPassword, obj.SecurityLevel);
            ValidateGlobalSecurityPassword(obj.GlobalSecurityPassword, obj.UseGlobalPassword);
        }

        private static void ValidateSecurityLevel(Int32 securityLevel)
        {
            // The accepted range is 0 through 4 inclusive.
            if (securityLevel < 0 || securityLevel > 4)
                throw new ExporterException(true, ExceptionErrorCodes.GlobalSettingsValidationSecurityLevelOutOfRange);
        }

        private static void ValidateUseGlobalPasswordWithSecurityLevel(bool useGlobalPassword, Int32 securityLevel)
        {
            // The global password flag is allowed only at level 2; level 2 without the flag also
            // passes.
            if (useGlobalPassword && securityLevel != 2)
                throw new ExporterException(true, ExceptionErrorCodes.GlobalSettingsValidationUseGlobalPasswordInvalid);
        }

        private static void ValidateGlobalSecurityPassword(String globalSecurityPassword, bool useGlobalPassword)
        {
            // With the flag on, a null or empty password fails, but a whitespace-only one passes
            // because IsNullOrEmpty does not trim. With the flag off, null, empty and whitespace
            // all pass, and any other text fails.
            if (useGlobalPassword)
            {
                if (String.IsNullOrEmpty(globalSecurityPassword))
                    throw new ExporterException(true, ExceptionErrorCodes.GlobalSettingsValidationGlobalPasswordNotSet);
            }
            else
            {
                if (!String.IsNullOrWhiteSpace(globalSecurityPassword))
                    throw new ExporterException(true, ExceptionErrorCodes.GlobalSettingsValidationGlobalPasswordInvalidOperation);
            }
        }
    }
}
