using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Validators
{
    /// <summary>
    /// Validator class for sql server authentification objects
    /// </summary>
    public static class MsSqlServerAuthentificationValidator
    {
        /// <summary>
        /// Validates an <see cref="IMsSqlServerAuthentification"/> object
        /// </summary>
        /// <param name="obj">Object to validate</param>
        public static void Validate(IMsSqlServerAuthentification obj)
        {
            MsSqlManagementValidator.Validate(obj);
        }
    }
}
