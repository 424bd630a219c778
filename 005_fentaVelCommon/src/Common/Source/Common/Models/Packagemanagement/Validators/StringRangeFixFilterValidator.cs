namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using PackageDataStructures.Interfaces.Filter;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IStringRangeFixFilter" />
    /// </summary>
    public static class StringRangeFixFilterValidator
    {
        /// <summary>
        ///     Validates the <see cref="IStringRangeFixFilter" />
        /// </summary>
        /// <param name="filter">The string range fix filter to validate.</param>
        /// <exception cref="ExporterException">The string range fix filter is not valid.</exception>
        public static void Validate(IStringRangeFixFilterDataStructure filter)
        {
            StringRangeFixFilterDataStructureValidator.Validate(filter);
            FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
            FilterWithValuesValidator.ValidateRangeStartEndUnique(filter.ObjectId, filter.Values);
        }
    }
}
