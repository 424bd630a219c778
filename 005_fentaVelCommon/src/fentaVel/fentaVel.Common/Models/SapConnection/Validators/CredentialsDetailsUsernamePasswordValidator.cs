using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Validators {
    /// <summary>
    /// This class validates objects of the type ICredentialsDetailsUsernamePassword.
    /// </summary>
    public static class CredentialsDetailsUsernamePasswordValidator {
        /// <summary>
        /// This method validates objects of the type ICredentialsDetailsUsernamePassword.
        /// </summary>
        /// <param name="obj">The object to be validated.</param>
        /// <exception cref="ExporterException">Thrown when the object is invalid.</exception>
        public static void Validate(ICredentialsDetailsUsernamePassword obj) {
            BaseValidatableObjectValidator.Validate(obj);

            if (obj.Type != ECredentialsDetailsType.UsernamePassword) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsDetailsUsernamePasswordTypeError);
            }

            ValidateUsername(obj.ObjectId, obj.Username);
            ValidatePassword(obj.ObjectId, obj.Password);
        }

        /// <summary>
        /// Validates the username.
        /// </summary>
        /// <param name="objectId">The object ID of the credentials object.</param>
        /// <param name="username">The username.</param>
        /// <exception cref="ExporterException">Thrown on username related errors.</exception>
        public static void ValidateUsername(Guid objectId, string username) {
            if (string.IsNullOrWhiteSpace(username)) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsDetailsUsernamePasswordUsernameMustNotBeNullOrWhitespace, objectId);
            }
        }

        /// <summary>
        /// Validates the password.
        /// </summary>
        /// <param name="objectId">The object ID of the credentials object.</param>
        /// <param name="password">The password.</param>
        /// <exception cref="ExporterException">Thrown on password related errors.</exception>
        public static void ValidatePassword(Guid objectId, string password) {
            if (string.IsNullOrWhiteSpace(password)) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsDetailsUsernamePasswordPasswordMustNotBeNullOrWhitespace, objectId);
            }

            if (password.IndexOf('\'') >= 0 || password.IndexOf('"') >= 0) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsDetailsPasswordContainsQuotes, objectId);
            }
        }
    }
}
