using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Validators {
    /// <summary>
    /// Validates the <see cref="IAxDbConnection"/> and throws <see cref="ExporterException"/> on bad params
    /// </summary>
    public static class AxDbConnectionValidator {
        /// <summary>
        /// Validates the <see cref="IAxDbConnection"/> and throws <see cref="ExporterException"/> on bad params
        /// </summary>
        /// <param name="axDbConnection">The <see cref="IAxDbConnection"/> instance to validate</param>
        public static void Validate(IAxDbConnection axDbConnection) {
            ValidateDatabase(axDbConnection.ObjectId, axDbConnection.Database);
            ValidateRepository(axDbConnection.ObjectId, axDbConnection.Repository);
            ValidateServer(axDbConnection.ObjectId, axDbConnection.Server);
            ValidatePort(axDbConnection.ObjectId, axDbConnection.Port);
            ValidateUsername(axDbConnection.ObjectId, axDbConnection.Username);
            ValidatePassword(axDbConnection.ObjectId, axDbConnection.Password);
        }

        /// <summary>
        /// Validates the database from the Ax database connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="database">The database value to validate</param>
        private static void ValidateDatabase(Guid objectId, string database) {
            if (string.IsNullOrWhiteSpace(database))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbDatabaseIsNullOrWhitespace, objectId: objectId);
        }

        /// <summary>
        /// Validates the repository from the Ax database connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="repository">The repository value to validate</param>
        private static void ValidateRepository(Guid objectId, string repository) {
            if (string.IsNullOrWhiteSpace(repository))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbRepositoryIsNullOrWhitespace, objectId: objectId);
        }

        /// <summary>
        /// Validates the server from the Ax database connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="server">The server value to validate</param>
        private static void ValidateServer(Guid objectId, string server) {
            if (string.IsNullOrWhiteSpace(server))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbServerIsNullOrWhitespace, objectId: objectId);
        }

        /// <summary>
        /// Validates the username from the Ax database connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="username">The username value to validate</param>
        private static void ValidateUsername(Guid objectId, string username) {
            if (string.IsNullOrWhiteSpace(username))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbUsernameIsNullOrWhitespace, objectId: objectId);
        }

        /// <summary>
        /// Validates the password from the Ax database connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="password">The password value to validate</param>
        private static void ValidatePassword(Guid objectId, string password) {
            if (string.IsNullOrWhiteSpace(password))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbPasswordIsNullOrWhitespace, objectId: objectId);
        }

        /// <summary>
        /// Validates the port from the Ax database connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="port">The port value to validate</param>
        private static void ValidatePort(Guid objectId, string port) {
            var value = ValidatePortIsInt(objectId, port);
            ValidatePortIsInRange(objectId, value);
        }

        /// <summary>
        /// Validates the port to a <see cref="int"/> value from the Ax database connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="port">The port value to validate</param>
        private static int ValidatePortIsInt(Guid objectId, string port) {
            if (string.IsNullOrWhiteSpace(port))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbPortIsNullOrWhitespace, objectId: objectId);

            if (int.TryParse(s: port,
                             result: out var portValue))
                return portValue;

            // ReSharper disable once ThrowingSystemException
            throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbPortIsNotANumber, objectId: objectId);
        }

        /// <summary>
        /// Validates the port to a use a valid value from the Ax database connection
        /// </summary>
        /// <param name="objectId">The <see cref="Guid"/> of the failing object</param>
        /// <param name="port">The port value to validate</param>
        private static void ValidatePortIsInRange(Guid objectId, int port) {
            if (port > ushort.MinValue && port <= ushort.MaxValue)
                return;
            // ReSharper disable once ThrowingSystemException
            throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbPortIsNotValid, objectId: objectId);
        }

        /// <summary>
        /// Validates the database from the Ax database connection
        /// </summary>
        /// <param name="database">The database value to validate</param>
        public static void ValidateDatabase(string database) {
            if (string.IsNullOrWhiteSpace(database))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbDatabaseIsNullOrWhitespace, objectId: default);
        }

        /// <summary>
        /// Validates the repository from the Ax database connection
        /// </summary>
        /// <param name="repository">The repository value to validate</param>
        public static void ValidateRepository(string repository) {
            if (string.IsNullOrWhiteSpace(repository))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbRepositoryIsNullOrWhitespace, objectId: default);
        }

        /// <summary>
        /// Validates the server from the Ax database connection
        /// </summary>
        /// <param name="server">The server value to validate</param>
        public static void ValidateServer(string server) {
            if (string.IsNullOrWhiteSpace(server))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbServerIsNullOrWhitespace, objectId: default);
        }

        /// <summary>
        /// Validates the username from the Ax database connection
        /// </summary>
        /// <param name="username">The username value to validate</param>
        public static void ValidateUsername(string username) {
            if (string.IsNullOrWhiteSpace(username))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbUsernameIsNullOrWhitespace, objectId: default);
        }

        /// <summary>
        /// Validates the password from the Ax database connection
        /// </summary>
        /// <param name="password">The password value to validate</param>
        public static void ValidatePassword(string password) {
            if (string.IsNullOrWhiteSpace(password))
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxDbPasswordIsNullOrWhitespace, objectId: default);
        }

        /// <summary>
        /// Validates the port from the Ax database connection
        /// </summary>
        /// <param name="port">The port value to validate</param>
        public static void ValidatePort(string port) {
            var value = ValidatePortIsInt(objectId: default, port: port);
            ValidatePortIsInRange(objectId: default, port: value);
        }
    }
}
