namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using Interfaces.Filter;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IStringEmptyFilter" />
    /// </summary>
    public static class StringEmptyFilterValidator
    {
        /// <summary>
        ///     Validates the <see cref="IStringEmptyFilter" />
        /// </summary>
        /// <param name="filter">The string empty filter to validate.</param>
        /// <exception cref="ExporterException">The string empty filter is not valid.</exception>
        public static void Validate(IStringEmptyFilter filter)
        {
            StringEmptyFilterDataStructureValidator.Validate(filter);
        }
    }
}
