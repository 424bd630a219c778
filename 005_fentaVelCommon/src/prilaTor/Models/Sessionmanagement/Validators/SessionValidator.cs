using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.Sessionmanagement.Interfaces;

namespace fentaVel.Common.Models.Sessionmanagement.Validators
{
    /// <summary>
    /// Validator for Session
    /// </summary>
    public static class SessionValidator
    {
        /// <summary>
        /// Validates the given object. If object is invalid, an exception will be thrown.
        /// </summary>
        /// <param name="obj">Object to validate</param>
        public static void Validate(ISession obj)
        {
            // 1
            BaseObjectValidator.Validate(obj);

            // 2
            if (obj.User == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.SessionValidationUserIsNull, null, null, null);
            }
        }
    }
}
