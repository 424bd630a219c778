/*
 * Checks a substring dependency transformation: TransformationType must be Substring, otherwise
 * ExporterException with DependencySubstringTransformationInvalidType is thrown, and then the
 * shared substring structure validator runs.
 */
namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation;
    using fentaVel.Common.Models.PackageDataStructures;
    using fentaVel.Common.Models.PackageDataStructures.Validators;

    public static class DownloadRequestDependencySubstringTransformationValidator
    {
        public static void Validate(IDownloadRequestDependencySubstringTransformation obj)
        {
            if (obj.TransformationType != EDependencyTransformationType.Substring)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.DependencySubstringTransformationInvalidType,
                    obj.ObjectId);
            }

            // Runs only after the type check, so an object of the wrong type reports the type
            // error rather than any structure error.
            DependencySubstringTransformationDataStructureValidator.Validate(obj);
        }
    }
}
