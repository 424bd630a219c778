using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Validators {
    /// <summary>
    /// Validates the <see cref="IAxEndpoint"/> and throws <see cref="ExporterException"/> on bad params
    /// </summary>
    public static class AxEndpointValidator {
        /// <summary>
        /// Validates the <see cref="IAxEndpoint"/> and throws <see cref="ExporterException"/> on bad params
        /// </summary>
        /// <param name="axEndpoint">The <see cref="IAxEndpoint"/> instance to validate</param>
        public static void Validate(IAxEndpoint axEndpoint) {
            ValidateDescription(axEndpoint.ObjectId, axEndpoint.Description);

            if (axEndpoint.AxApiConnection == null)
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxApiConnectionIsNull, objectId: axEndpoint.ObjectId);

            axEndpoint.AxApiConnection.Validate();


            if (axEndpoint.AxDbConnection == null)
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbConnectionIsNull, objectId: axEndpoint.ObjectId);

            axEndpoint.AxDbConnection.Validate();


            if (axEndpoint.ExportSettings == null)
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxExportSettingsIsNull, objectId: axEndpoint.ObjectId);

            axEndpoint.ExportSettings.Validate();
        }

        /// <summary>
        /// Validates the description from the Ax endpoint
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="description">The description value to validate</param>
        private static void ValidateDescription(Guid objectId, string description) {
            if (string.IsNullOrWhiteSpace(description))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxEndpointDescriptionIsNullOrWhitespace, objectId: objectId);
        }

        /// <summary>
        /// Validates the description from the Ax endpoint
        /// </summary>
        /// <param name="description">The description value to validate</param>
        public static void ValidateDescription(string description) {
            ValidateDescription(objectId: default, description: description);
        }
    }
}
