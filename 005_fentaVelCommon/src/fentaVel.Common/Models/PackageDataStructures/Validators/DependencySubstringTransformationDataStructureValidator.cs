using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.DependencyTransformation;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class DependencySubstringTransformationDataStructureValidator
    {
        public static void Validate(IDependencySubstringTransformationDataStructure obj)
        {
            if (obj.Start < 0)
                throw new ExporterException(true, ExceptionErrorCodes.DependencySubstringTransformationStartNotGreaterEqualZero, obj.ObjectId);
            if (obj.Length < 1)
                throw new ExporterException(true, ExceptionErrorCodes.DependencySubstringTransformationLengthNotGreaterThanOne, obj.ObjectId);
        }
    }
}
