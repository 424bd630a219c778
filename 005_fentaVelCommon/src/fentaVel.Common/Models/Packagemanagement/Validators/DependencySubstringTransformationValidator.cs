/*
 * Validates a dependency substring transformation by delegating entirely to its data-structure
 * validator, adding no further rules.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation;
using fentaVel.Common.Models.Packagemanagement.Validators;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    public static class DependencySubstringTransformationValidator
    {
        public static void Validate(IDependencySubstringTransformation obj)
        {
            DependencySubstringTransformationDataStructureValidator.Validate(obj);
        }
    }
}
