namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using Interfaces.Filter;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IInputFilter" />
    /// </summary>
    public static class InputFilterValidator
    {
        /// <summary>
        ///     Validates the <see cref="IInputFilter" />
        /// </summary>
        /// <param name="filter">The input filter to validate.</param>
        /// <exception cref="ExporterException">The input filter is not valid.</exception>
        public static void Validate(IInputFilter filter)
        {
            InputFilterDataStructureValidator.Validate(filter);
        }
    }
}
