/*
 * Rejects any object whose ObjectId equals default(Guid) by throwing ExporterException with
 * CommonModelErrorObjectIdMustNotBeDefault.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Base.Validators {
    public static class BaseObjectValidator {
        public static void Validate(IObject obj) {
            if (default(Guid).Equals(obj.ObjectId))
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.CommonModelErrorObjectIdMustNotBeDefault);
        }
    }
}
