using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification;
using System;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Validators
{
    /// <summary>
    /// Validator class for sql server sql server authentification objects
    /// </summary>
    public static class MsSqlServerSqlServerAuthentificationValidator
    {
        /// <summary>
        /// Validates an <see cref="IMsSqlServerSqlServerAuthentification"/> object
        /// </summary>
        /// <param name="obj">Object to validate</param>
        public static void Validate(IMsSqlServerSqlServerAuthentification obj)
        {
            MsSqlServerAuthentificationValidator.Validate(obj);

            if (obj.AuthentificationType != EMsSqlServerAuthentification.MsSql)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlServerAuthentificationInvalidAuthentificationType,
                    obj.ObjectId);
            }

            ValidateUsername(obj.ObjectId, obj.Username);
            ValidatePassword(obj.ObjectId, obj.Password);
        }

        /// <summary>
        /// Validator function for the username
        /// </summary>
        /// <param name="objectId">Id of the object, used for error reporting</param>
        /// <param name="username">Username to validate</param>
        public static void ValidateUsername(Guid objectId, string username)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlServerSqlServerAuthentificationUsernameNullOrWhitespace,
                    objectId);
            }
        }

        /// <summary>
        /// Validator function for the password
        /// </summary>
        /// <param name="objectId">Id of the object, used for error reporting</param>
        /// <param name="password">Password to validate</param>
        public static void ValidatePassword(Guid objectId, string password)
        {
            if (string.IsNullOrWhiteSpace(password))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlServerSqlServerAuthentificationPasswordNullOrWhitespace,
                    objectId);
            }

            if (password.IndexOf('\'') >= 0 || password.IndexOf('"') >= 0)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlServerSqlServerAuthentificationPasswordContainsQuotes);
            }
        }
    }
}
