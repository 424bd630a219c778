/*
 * Checks an IUserSecuritySettings object step by step and throws an ExporterException with a
 * specific error code at the first rule it breaks, so later rules are not checked. Base checks
 * come first, then the username, the security level range, whether the standard password may be
 * used at this level, and whether a password is present to match that flag. Because step 4 runs
 * before step 5, settings with the flag on, level 3 and no password report the use-flag error, not
 * the missing password.
 */
using fentaVel.Common.Models.Settings.Interfaces;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;

namespace fentaVel.Common.Models.Settings.Validators
{
    /// <summary>
    /// Validator for UserSecuritySettings
    /// </summary>
    public static class UserSecuritySettingsValidator
    {
        /// <summary>
        /// Validates the given object. If object is invalid, an exception will be thrown.
        /// </summary>
        /// <param name="obj">Object to validate</param>
        public static void Validate(IUserSecuritySettings obj)
        {
            // 1
            BaseValidatableObjectValidator.Validate(obj);

            // 2
            ValidateUsername(obj.Username);

            // 3
            ValidateSecurityLevel(obj.SecurityLevel);

            // 4
            ValidateUseStandardSecurityPassword(obj.UseStandardSecurityPassword, obj.SecurityLevel);

            // 5
            ValidateStandardSecurityPassword(obj.StandardSecurityPassword, obj.UseStandardSecurityPassword);
        }

        /// <summary>
        /// Null, empty and whitespace-only names such as "  " are all rejected, and the bad value
        /// is passed on in the exception.
        /// </summary>
        private static void ValidateUsername(string username)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                throw new ExporterException(true, ExceptionErrorCodes.UserSecuritySettingsValidationUsernameIsNullOrWhiteSpace, username, null, null);
            }
        }

        private static void ValidateSecurityLevel(int securityLevel)
        {
            // Accepts 0 through 4 inclusive, so -1 or 5 throw.
            if (securityLevel < 0 || securityLevel > 4)
            {
                throw new ExporterException(true, ExceptionErrorCodes.UserSecuritySettingsValidationSecurityLevelOutOfRange, null, null, null);
            }
        }

        private static void ValidateUseStandardSecurityPassword(bool useStandardSecurityPassword, int securityLevel)
        {
            // if we did not set the security level to be the case that we want to store a password
            // in the protected blob, then getting the password should not be possible.
            if (useStandardSecurityPassword && securityLevel != 2)
            {
                // For example, level 2 with the flag on passes here, while level 0 or 3 with the
                // flag on throws. With the flag off, any level in range passes.
                throw new ExporterException(true, ExceptionErrorCodes.UserSecuritySettingsValidationUseStandardSecurityPasswordInvalid, null, null, null);
            }
        }

        /// <summary>
        /// Keeps the password consistent with the flag: a password is required when the flag is on
        /// and forbidden when it is off.
        /// </summary>
        private static void ValidateStandardSecurityPassword(string standardSecurityPassword, bool useStandardSecurityPassword)
        {
            if (useStandardSecurityPassword)
            {
                // Only null or "" count as missing here, so a whitespace password such as " "
                // passes when the flag is on.
                if (string.IsNullOrEmpty(standardSecurityPassword))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UserSecuritySettingsValidationStandardSecurityPasswordNotSet, null, null, null);
                }
            }
            else
            {
                // With the flag off, null, "" or whitespace alone passes, while any visible
                // character, as in "abc", throws.
                if (!string.IsNullOrWhiteSpace(standardSecurityPassword))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UserSecuritySettingsValidationStandardSecurityPasswordInvalidOperation, null, null, null);
                }
            }
        }
    }
}
