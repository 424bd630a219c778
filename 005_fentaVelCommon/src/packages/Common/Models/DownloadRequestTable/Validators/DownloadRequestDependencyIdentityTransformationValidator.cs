/*
 * Accepts an identity dependency transformation only when its TransformationType is Identity; any
 * other type raises ExporterException with DependencyIdentityTransformationInvalidType and the
 * object's id.
 */
namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation;
    using fentaVel.Common.Models.PackageDataStructures;

    public static class DownloadRequestDependencyIdentityTransformationValidator
    {
        public static void Validate(IDownloadRequestDependencyIdentityTransformation obj)
        {
            // The type is the only property checked here.
            if (obj.TransformationType != EDependencyTransformationType.Identity)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.DependencyIdentityTransformationInvalidType,
                    obj.ObjectId);
            }
        }
    }
}
