using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Validators {
    /// <summary>
    /// Validates the <see cref="IAxApiConnection"/> and throws <see cref="ExporterException"/> on bad params
    /// </summary>
    public static class AxApiConnectionValidator {
        /// <summary>
        /// Validates the <see cref="IAxApiConnection"/> and throws <see cref="ExporterException"/> on bad params
        /// </summary>
        /// <param name="axApiConnection">The <see cref="IAxApiConnection"/> instance to validate</param>
        public static void Validate(IAxApiConnection axApiConnection) {
            ValidateServer(axApiConnection.ObjectId, axApiConnection.Server);
            ValidatePort(axApiConnection.ObjectId, axApiConnection.Port);
        }

        /// <summary>
        /// Validates the server from the Ax api connection
        /// </summary>
        /// <param name="server">The server value to validate</param>
        public static void ValidateServer(string server) {
            ValidateServer(objectId: default, server: server);
        }

        /// <summary>
        /// Validates the port from the Ax api connection
        /// </summary>
        /// <param name="port">The port value to validate</param>
        public static void ValidatePort(string port) {
            var portValue = ValidatePortIsInt(objectId: default, port: port);
            ValidatePortIsInRage(objectId: default, port: portValue);
        }

        /// <summary>
        /// Validates the server from the Ax api connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="server">The server value to validate</param>
        private static void ValidateServer(Guid objectId, string server) {
            if (string.IsNullOrWhiteSpace(server))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxApiServerIsNullOrWhitespace, objectId: objectId);
        }

        /// <summary>
        /// Validates the port to a <see cref="int"/> value from the Ax api connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="port">The port value to validate</param>
        private static int ValidatePortIsInt(Guid objectId, string port) {
            if (string.IsNullOrWhiteSpace(port))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxApiPortIsNullOrWhitespace, objectId: objectId);

            if (int.TryParse(s: port,
                             result: out var portValue))
                return portValue;

            // ReSharper disable once ThrowingSystemException
            throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxApiPortIsNotANumber, objectId: objectId);
        }

        /// <summary>
        /// Validates the port to a use a valid value from the Ax api connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="port">The port value to validate</param>
        private static void ValidatePortIsInRage(Guid objectId, int port) {
            if (port > ushort.MinValue && port <= ushort.MaxValue)
                return;
            // ReSharper disable once ThrowingSystemException
            throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxApiPortIsNotValid, objectId: objectId);
        }

        /// <summary>
        /// Validates the port from the Ax api connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="port">The port value to validate</param>
        private static void ValidatePort(Guid objectId, string port) {
            var portValue = ValidatePortIsInt(objectId: objectId, port: port);
            ValidatePortIsInRage(objectId: objectId, port: portValue);
        }
    }
}
