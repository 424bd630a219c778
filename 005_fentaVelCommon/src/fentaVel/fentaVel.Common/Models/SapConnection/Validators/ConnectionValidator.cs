/*
 * Checks an IConnection field by field and throws an ExporterException with a specific error code
 * at the first rule that fails. Validate runs the base object validation first and then the
 * private checks in a fixed order. Because of that order, an object with several faults reports
 * only the first one reached. IsSidValid applies the same SID rules as ValidateSid but returns a
 * bool instead of throwing.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.SapConnection.Interfaces;
using prilaTor.Helper;

namespace fentaVel.Common.Models.SapConnection.Validators {
    /// <summary>
    /// Provides methods to validate an object of the type IConnection.
    /// </summary>
    public static class ConnectionValidator {
        /// <summary>
        /// Validates an object of the type IConnection.
        /// </summary>
        /// <param name="obj">The object to be validated.</param>
        /// <exception cref="ExporterException">Will be thrown when the object is NULL.</exception>
        /// <exception cref="ExporterException">Thrown on SID errors.</exception>
        public static void Validate(IConnection obj) {
            // Checked before anything else, because every later step reads members of obj.
            if (obj == null) {
                throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationConnectionNull);
            }

            BaseObjectValidator.Validate(obj);

            // The order of these calls decides which error code is reported when several fields
            // are invalid.
            ValidateDescription(obj.Description);
            ValidateServerName(obj.ServerName);
            ValidateSid(obj.Sid);
            ValidateRfcFunctionName(obj.RfcFunctionName);
            ValidateVariableStringLength(obj.VariableStringLength);
            ValidateLoadBalancingLogonGroupSystemNumber(obj.IsLoadBalancing, obj.LogonGroup, obj.SystemNumber);
            ValidateSecurityLevel(obj.SecurityLevel);
            // The security level is passed here too, because a connection-wide password is allowed
            // only at one security level.
            ValidateConnectionWidePassword(obj.UseConnectionWidePassword, obj.ConnectionWidePassword, obj.SecurityLevel);
        }

        /// <summary>
        /// Checks if the SID is valid. Does not throw an exception, can be used to check the validity without handling exceptions. 
        /// </summary>
        /// <param name="sid">The SID to be checked.</param>
        /// <returns>TRUE if valid, FALSE if not.</returns>
        public static bool IsSidValid(string sid) {
            // Mirrors ValidateSid without exceptions: "ABC" gives true, "ABCD" gives false, and
            // null or "  " gives false.
            if (string.IsNullOrWhiteSpace(sid)) {
                return false;
            }

            return sid.Length <= 3;
        }

        #region Internal helpers
        private static void ValidateSid(string sid) {
            if (string.IsNullOrWhiteSpace(sid)) {
                throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationSidNullOrWhitespace);
            }

            // Length counts surrounding whitespace, so " AB " has length 4 and is rejected even
            // though it holds only two letters.
            if (sid.Length > 3) {
                throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationSidTooLong);
            }
        }

        private static void ValidateDescription(string description) {
            if (string.IsNullOrWhiteSpace(description)) {
                throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationDescriptionNullOrWhiteSpace);
            }

            // A description that is not blank can still fail here if IoHelper rejects it as a file
            // name.
            if (!IoHelper.IsValidFileName(description)) {
                throw new ExporterException(true, ExceptionErrorCodes.ConnectionvalidationDescriptionNoValidFilename);
            }
        }

        private static void ValidateServerName(string serverName) {
            if (string.IsNullOrWhiteSpace(serverName)) {
                throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationServerNameNullOrWhitespace);
            }
        }

        private static void ValidateRfcFunctionName(string rfcFunctionName) {
            if (string.IsNullOrWhiteSpace(rfcFunctionName)) {
                throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationRfcFunctionNameNullOrWhitespace);
            }
        }

        private static void ValidateVariableStringLength(int variableStringLength) {
            // Zero is rejected along with negative values, so the smallest accepted length is 1.
            if (variableStringLength <= 0) {
                throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationVariableStringLengthMustBeGreaterThanZero);
            }
        }

        private static void ValidateLoadBalancingLogonGroupSystemNumber(bool loadBalancing, string logonGroup, string systemNumber) {
            // Only the field that the chosen mode needs is checked: a load-balancing connection
            // may leave SystemNumber blank, and a direct connection may leave LogonGroup blank.
            if (loadBalancing) {
                if (string.IsNullOrWhiteSpace(logonGroup)) {
                    throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationLogonGroupIsNullOrWhitespace);
                }
            }
            else {
                if (string.IsNullOrWhiteSpace(systemNumber)) {
                    throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationSystemNumberNullOrWhitespace);
                }
            }
        }

        private static void ValidateSecurityLevel(int securityLevel) {
            // The accepted range is 0 to 4 inclusive, so 5 or -1 throws.
            if (securityLevel < 0 || securityLevel > 4) {
                throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationSecurityLevelOutOfRange);
            }
        }

        private static void ValidateConnectionWidePassword(bool useConnectionWidePassword, string connectionWidePassword, int securityLevel) {
            if (useConnectionWidePassword) {
                // The level check runs before the password check, so level 3 with no password
                // reports the invalid-use error, not the missing-password error.
                if (securityLevel != 2) {
                    throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationUseConnectionWidePasswordInvalid);
                }

                // IsNullOrEmpty is used here, so a password made only of spaces counts as set.
                if (string.IsNullOrEmpty(connectionWidePassword)) {
                    throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationConnectionWidePasswordNotSet);
                }
            }
            else {
                // This branch uses IsNullOrWhiteSpace, so a whitespace-only value is accepted when
                // connection-wide passwords are not in use.
                if (!string.IsNullOrWhiteSpace(connectionWidePassword)) {
                    // Trying to set the connection wide password while not using connection wide passwords is prohibited.
                    throw new ExporterException(true, ExceptionErrorCodes.ConnectionValidationConnectionWideInvalidOperation);
                }
            }
        }
        #endregion
    }
}
