namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using Interfaces.Filter;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="INumericRangeFixFilter" />
    /// </summary>
    public static class NumericRangeFixFilterValidator
    {
        /// <summary>
        ///     Validates the <see cref="INumericRangeFixFilter" />
        /// </summary>
        /// <param name="filter">The numeric range fix filter to validate.</param>
        /// <exception cref="ExporterException">The numeric range fix filter is not valid.</exception>
        public static void Validate(INumericRangeFixFilter filter)
        {
            NumericRangeFixFilterDataStructureValidator.Validate(filter);
            FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
        }
    }
}
