/*
 * Validates a fixed numeric filter: the numeric fix filter structure checks run first, then
 * FilterWithValuesValidator requires at least one entry in Values, reporting against the filter's
 * ObjectId.
 */
namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
    using fentaVel.Common.Models.PackageDataStructures.Validators;

    public static class DownloadRequestNumericFixFilterValidator
    {
        public static void Validate(IDownloadRequestNumericFixFilter filter)
        {
            // validate data structure
            NumericFixFilterDataStructureValidator.Validate(filter);

            // must have at least one value
            FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
        }
    }
}
