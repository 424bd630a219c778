namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using Interfaces.Filter;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IScriptFilter" />
    /// </summary>
    public static class ScriptFilterValidator
    {
        /// <summary>
        ///     Validates the <see cref="IScriptFilter" />
        /// </summary>
        /// <param name="filter">The script filter to validate.</param>
        /// <exception cref="ExporterException">The script filter is not valid.</exception>
        public static void Validate(IScriptFilter filter)
        {
            ScriptFilterDataStructureValidator.Validate(filter);
        }
    }
}
