namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using Interfaces.Filter;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IStringNotEmptyFilter" />
    /// </summary>
    public static class StringNotEmptyFilterValidator
    {
        /// <summary>
        ///     Validates the <see cref="IStringNotEmptyFilter" />
        /// </summary>
        /// <param name="filter">The string not empty filter to validate.</param>
        /// <exception cref="ExporterException">The string not empty filter is not valid.</exception>
        public static void Validate(IStringNotEmptyFilter filter)
        {
            StringNotEmptyFilterDataStructureValidator.Validate(filter);
        }
    }
}
