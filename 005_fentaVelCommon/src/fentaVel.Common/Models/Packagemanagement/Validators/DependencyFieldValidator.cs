/*
 * Validates a dependency field: its data-structure rules first, then its transformation, which
 * must be present and is validated in turn, so an invalid transformation also fails the field.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Validators;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Validators;

namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    public static class DependencyFieldValidator
    {
        public static void Validate(IDependencyField obj)
        {
            DependencyFieldDataStructureValidator.Validate(obj);
            ValidateTransformation(obj);
        }

        private static void ValidateTransformation(IDependencyField dependencyField)
        {
            // A null Transformation throws with the field's ObjectId before the nested Validate
            // call could dereference it.
            if(dependencyField.Transformation == null)
                throw new ExporterException(true, ExceptionErrorCodes.DependencyFieldTransformationNull, dependencyField.ObjectId);
            
            dependencyField.Transformation.Validate();
        }
    }
}
