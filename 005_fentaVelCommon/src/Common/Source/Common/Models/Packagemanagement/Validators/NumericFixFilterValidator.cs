namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using Interfaces.Filter;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="INumericFixFilter" />
    /// </summary>
    public static class NumericFixFilterValidator
    {
        /// <summary>
        ///     Validates the <see cref="INumericFixFilter" />
        /// </summary>
        /// <param name="filter">The numeric fix filter to validate.</param>
        /// <exception cref="ExporterException">The numeric fix filter is not valid.</exception>
        public static void Validate(INumericFixFilter filter)
        {
            NumericFixFilterDataStructureValidator.Validate(filter);
            FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
        }
    }
}
