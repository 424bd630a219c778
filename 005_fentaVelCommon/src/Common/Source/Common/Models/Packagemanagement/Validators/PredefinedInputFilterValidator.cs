namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using Interfaces.Filter;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IPredefinedInputFilter" />
    /// </summary>
    public static class PredefinedInputFilterValidator
    {
        /// <summary>
        ///     Validates the <see cref="IPredefinedInputFilter" />
        /// </summary>
        /// <param name="filter">The predefined input filter to validate.</param>
        /// <exception cref="ExporterException">The predefined input filter is not valid.</exception>
        public static void Validate(IPredefinedInputFilter filter)
        {
            PredefinedInputFilterDataStructureValidator.Validate(filter);
        }
    }
}
