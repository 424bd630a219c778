using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Validators {
    /// <summary>
    /// This class validates objects of the type ICredentials.
    /// </summary>
    public static class CredentialsValidator {
        /// <summary>
        /// This method validates objects of the type ICredentials.
        /// </summary>
        /// <param name="obj">The object to be validated.</param>
        /// <exception cref="ExporterException">Thrown when the object is invalid.</exception>
        public static void Validate(ICredentials obj) {
            if (obj == null) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsValidationCredentialMustNotBeNull);
            }

            BaseValidatableObjectValidator.Validate(obj);

            ValidateTestDownloadTablename(obj.ObjectId, obj.TestDownloadTablename);
            ValidateClient(obj.ObjectId, obj.Client);
            ValidateLanguage(obj.ObjectId, obj.Language);

            if (obj.CredentialsDetails == null) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsValidationDetailsMustNotBeNull);
            }
        }

        /// <summary>
        /// Validates the test download tablename.
        /// </summary>
        /// <param name="objectId">The object ID of the credentials object.</param>
        /// <param name="testDownloadTablename">The test download tablename.</param>
        /// <exception cref="ExporterException">Thrown on test download tablename related errors.</exception>
        public static void ValidateTestDownloadTablename(Guid objectId, string testDownloadTablename) {
            if (string.IsNullOrWhiteSpace(testDownloadTablename)) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsValidationTestDownloadTableNameMustNotBeNullOrWhitespace, objectId);
            }
        }

        /// <summary>
        /// Validates the client.
        /// </summary>
        /// <param name="objectId">The object ID of the credentials object.</param>
        /// <param name="client">The client to be validated.</param>
        /// <exception cref="ExporterException">Thrown on client related errors.</exception>
        public static void ValidateClient(Guid objectId, string client) {
            if (string.IsNullOrWhiteSpace(client)) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsValidationClientMustNotBeNullOrWhitespace, objectId);
            }

            if (client.Length > 3) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsValidationClientTooLong, objectId);
            }
        }

        /// <summary>
        /// Validates the language.
        /// </summary>
        /// <param name="objectId">The object ID of the credentials object.</param>
        /// <param name="language">The language.</param>
        /// <exception cref="ExporterException">Thrown on language related errors.</exception>
        public static void ValidateLanguage(Guid objectId, string language) {
            if (string.IsNullOrWhiteSpace(language)) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsValidationLanguageMustNotBeNullOrWhitespace, objectId);
            }

            if (language.Length > 2) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsValidationLanguageTooLong, objectId);
            }
        }
    }
}
