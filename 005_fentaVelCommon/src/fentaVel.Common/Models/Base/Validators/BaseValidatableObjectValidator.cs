/*
 * Validatable objects get only the base ObjectId check, which is delegated to BaseObjectValidator.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Base.Validators {
    public static class BaseValidatableObjectValidator {
        public static void Validate(IValidatableObject obj) {
            BaseObjectValidator.Validate(obj);
        }
    }
}
