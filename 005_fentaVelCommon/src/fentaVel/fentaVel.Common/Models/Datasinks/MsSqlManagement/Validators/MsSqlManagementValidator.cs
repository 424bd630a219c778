using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using System;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Validators
{
    /// <summary>
    /// Validator class for mssql managment objects
    /// </summary>
    public static class MsSqlManagementValidator
    {
        /// <summary>
        /// Validates an <see cref="IMsSqlManagementObject"/> object
        /// </summary>
        /// <param name="obj">Object to validate</param>
        public static void Validate(IMsSqlManagementObject obj)
        {
            BaseValidatableObjectValidator.Validate(obj);
        }
    }
}
