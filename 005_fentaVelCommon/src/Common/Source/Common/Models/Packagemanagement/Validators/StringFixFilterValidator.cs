namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using Interfaces.Filter;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IStringFixFilter" />
    /// </summary>
    public static class StringFixFilterValidator
    {
        /// <summary>
        ///     Validates the <see cref="IStringFixFilter" />
        /// </summary>
        /// <param name="filter">The string fix filter to validate.</param>
        /// <exception cref="ExporterException">The string fix filter is not valid.</exception>
        public static void Validate(IStringFixFilter filter)
        {
            StringFixFilterDataStructureValidator.Validate(filter);
            FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
        }
    }
}
