namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using Interfaces;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IFilterAssociation" />
    /// </summary>
    public static class FilterAssociationValidator
    {
        /// <summary>
        ///     Validates the <see cref="IFilterAssociation" />
        /// </summary>
        /// <param name="obj">The filter association to validate.</param>
        /// <exception cref="ExporterException">The filter association is not valid.</exception>
        public static void Validate(IFilterAssociation obj)
        {
            FilterAssociationDataStructureValiadtor.Validate(obj);
        }
    }
}
