namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using Interfaces.Filter;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IScheduleFilter" />
    /// </summary>
    public static class ScheduleFilterValidator
    {
        /// <summary>
        ///     Validates the <see cref="IScheduleFilter" />
        /// </summary>
        /// <param name="filter">The schedule filter to validate.</param>
        /// <exception cref="ExporterException">The schedule filter is not valid.</exception>
        public static void Validate(IScheduleFilter filter)
        {
            ScheduleFilterDataStructureValidator.Validate(filter);
        }
    }
}
