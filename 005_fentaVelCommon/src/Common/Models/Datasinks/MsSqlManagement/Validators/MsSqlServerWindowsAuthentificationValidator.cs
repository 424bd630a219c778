using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification;
using System;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Validators
{
    /// <summary>
    /// Validator class for sql server windows authentification objects
    /// </summary>
    public static class MsSqlServerWindowsAuthentificationValidator
    {
        /// <summary>
        /// Validates an <see cref="IMsSqlServerWindowsAuthentification"/> object
        /// </summary>
        /// <param name="obj">Object to validate</param>
        public static void Validate(IMsSqlServerWindowsAuthentification obj)
        {
            MsSqlServerAuthentificationValidator.Validate(obj);

            if (obj.AuthentificationType != EMsSqlServerAuthentification.Windows)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlServerAuthentificationInvalidAuthentificationType,
                    obj.ObjectId);
            }
        }
    }
}
