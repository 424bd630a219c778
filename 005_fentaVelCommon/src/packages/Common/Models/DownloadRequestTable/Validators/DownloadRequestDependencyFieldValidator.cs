namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces;
    using fentaVel.Common.Models.PackageDataStructures.Validators;

    /// <summary>
    /// Validator functions to check a dependency field of a dependency between two tables (or the same table)
    /// for consistency.
    /// </summary>
    public static class DownloadRequestDependencyFieldValidator
    {
        /// <summary>
        /// Validates a dependency field.
        /// </summary>
        /// <param name="obj">The dependency field object to validate.</param>
        public static void Validate(IDownloadRequestDependencyField obj)
        {
            // validate data structure
            DependencyFieldDataStructureValidator.Validate(obj);

            // check transformation for null
            ValidateTransformation(obj);
        }

        /// <summary>
        /// Validates the transformation of the dependency field.
        /// </summary>
        /// <param name="dependencyField">The dependency field object to validate.</param>
        private static void ValidateTransformation(IDownloadRequestDependencyField dependencyField)
        {
            if (dependencyField.Transformation == null)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.DependencyFieldTransformationNull,
                    dependencyField.ObjectId);
            }

            // check transformation
            dependencyField.Transformation.Validate();
        }
    }
}
