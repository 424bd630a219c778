/*
 * Turns Validate calls into a boolean: true when validation returns normally, false when it
 * throws. The catch takes any exception, not only validation errors, so the cause is discarded.
 * The second overload does the same for child objects.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Helper
{
    public static class ValidatableModelHelper
    {
        public static bool IsValid(IValidatableObject validatableModel)
        {
            try
            {
                validatableModel.Validate();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsValid<TParentType>(IValidatableChildObject<TParentType> validatableChild) where TParentType : class
        {
            try
            {
                validatableChild.Validate();
                return true;
            }
            catch 
            {
                return false;
            }
        }
    }
}
