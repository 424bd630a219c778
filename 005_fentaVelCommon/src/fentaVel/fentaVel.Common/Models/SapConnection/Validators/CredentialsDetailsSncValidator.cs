using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Validators {
    /// <summary>
    /// This class validates objects of the type ICredentialsDetailsSnc.
    /// </summary>
    public static class CredentialsDetailsSncValidator {
        /// <summary>
        /// This method validates objects of the type ICredentialsDetailsSnc.
        /// </summary>
        /// <param name="obj">The object to be validated.</param>
        /// <exception cref="ExporterException">Thrown when the object is invalid.</exception>
        public static void Validate(ICredentialsDetailsSnc obj) {
            BaseValidatableObjectValidator.Validate(obj);

            if (obj.Type != ECredentialsDetailsType.Snc) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsDetailsSncTypeError);
            }

            ValidatePartnerName(obj.ObjectId, obj.PartnerName);
            ValidateLibraryPath(obj.ObjectId, obj.Mechanism, obj.LibraryPath);
            ValidateUsernameAndPassword(obj.ObjectId, obj.SncUsername, obj.SncPassword);
        }

        /// <summary>
        /// Validates the partner name.
        /// </summary>
        /// <param name="objectId">The object ID of the credentials object.</param>
        /// <param name="partnerName">The partner name.</param>
        /// <exception cref="ExporterException">Thrown on partner name related errors.</exception>
        public static void ValidatePartnerName(Guid objectId, string partnerName) {
            if (string.IsNullOrWhiteSpace(partnerName)) {
                throw new ExporterException(true, ExceptionErrorCodes.CredentialsDetailsSncPartnerNameMustNotBeNullOrWhitespace, objectId);
            }
        }

        /// <summary>
        /// Validates the path of the SNC library (if any).
        /// </summary>
        /// <param name="objectId">The object ID of the credentials object.</param>
        /// <param name="mechanism">The mechanism.</param>
        /// <param name="libraryPath">The library path.</param>
        /// <exception cref="ExporterException">Thrown on library path related errors.</exception>
        public static void ValidateLibraryPath(Guid objectId, ECredentialsDetailsSncMechanism mechanism, string libraryPath) {
            if (ECredentialsDetailsSncMechanism.Individual == mechanism) {
                if (string.IsNullOrWhiteSpace(libraryPath)) {
                    throw new ExporterException(true, ExceptionErrorCodes.CredentialsDetailsSncIndividualMustHaveLibraryPath, objectId);
                }
            }
        }

        /// <summary>
        /// Validates the SNC username and password (if set).
        /// </summary>
        /// <param name="objectId">The object ID of the credentials object.</param>
        /// <param name="sncUsername">The SNC username.</param>
        /// <param name="sncPassword">The SNC password.</param>
        /// <exception cref="ExporterException">Thrown on username/password related errors.</exception>
        public static void ValidateUsernameAndPassword(Guid objectId, string sncUsername, string sncPassword) {
            if (!string.IsNullOrWhiteSpace(sncUsername)) {
                if (string.IsNullOrWhiteSpace(sncPassword)) {
                    throw new ExporterException(true, ExceptionErrorCodes.CredentialsDetailsSncUsernameAvailableButNoPassword, objectId);
                }
            }
            else {
                if (!string.IsNullOrWhiteSpace(sncPassword)) {
                    throw new ExporterException(true, ExceptionErrorCodes.CredentialsDetailsSncPasswordAvailableButNoUsername, objectId);
                }
            }

            if (sncPassword != null) {
                if (sncPassword.IndexOf('\'') >= 0 || sncPassword.IndexOf('"') >= 0) {
                    throw new ExporterException(true, ExceptionErrorCodes.CredentialsDetailsSncPasswordContainsQuotes, objectId);
                }
            }
        }
    }
}
