namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using PackageDataStructures.Validators;
    using Interfaces;

    /// <summary>
    /// Validator functions to check a dependency field association of a dependency association between two tables (or the same table)
    /// for consistency.
    /// </summary>
    public static class DownloadRequestDependencyFieldAssociationValidator
    {
        /// <summary>
        /// Validates a dependency field association.
        /// </summary>
        /// <param name="obj">The dependency field association object to validate.</param>
        public static void Validate(IDownloadRequestDependencyFieldAssociation obj)
        {
            DependencyFieldAssociationDataStructureValidator.Validate(obj);
        }
    }
}
