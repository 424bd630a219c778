/*
 * Validates a dependency field association by delegating entirely to its data-structure validator;
 * this level adds no rules of its own.
 */
using prilaTor;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Validators;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    public static class DependencyFieldAssociationValidator
    {
        public static void Validate(IDependencyFieldAssociation obj)
        {
            DependencyFieldAssociationDataStructureValidator.Validate(obj);
        }
    }
}
