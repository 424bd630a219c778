using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using System;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Validators
{
    /// <summary>
    /// Validator class for sql server connection data objects
    /// </summary>
    public static class MsSqlServerConnectionDataValidator
    {
        /// <summary>
        /// Validates an <see cref="IMsSqlServerConnectionData"/> object
        /// </summary>
        /// <param name="obj">Object to validate</param>
        public static void Validate(IMsSqlServerConnectionData obj)
        {
            MsSqlManagementValidator.Validate(obj);

            ValidateName(obj.ObjectId, obj.Name);
            ValidateServerAddress(obj.ObjectId, obj.ServerAddress);

            if (obj.Authentification == null)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlServerConnectionDataAuthentificationNull,
                    obj.ObjectId);
            }

            obj.Authentification.Validate();
        }

        /// <summary>
        /// Validator function for the name
        /// </summary>
        /// <param name="objectId">Id of the object, used for error reporting</param>
        /// <param name="name">Name to validate</param>
        public static void ValidateName(Guid objectId, string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlServerConnectionDataNameNullOrWhitespace,
                    objectId);
            }
        }

        /// <summary>
        /// Validator function for server addresses
        /// </summary>
        /// <param name="objectId">Id of the object, used for error reporting</param>
        /// <param name="serverAddress">Server address to validate</param>
        public static void ValidateServerAddress(Guid objectId, string serverAddress)
        {
            if (string.IsNullOrWhiteSpace(serverAddress))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlServerConnectionDataServerAddressNullOrWhitespace,
                    objectId);
            }
        }
    }
}
