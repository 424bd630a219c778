/*
 * Validates a fixed date-time filter by running the shared date-time fix filter structure checks
 * and then requiring at least one value in Values, passing the filter's ObjectId so a failure can
 * name it.
 */
namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using System;

    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
    using fentaVel.Common.Models.PackageDataStructures.Validators;

    public static class DownloadRequestDateTimeFixFilterValidator
    {
        public static void Validate(IDownloadRequestDateTimeFixFilter filter)
        {
            // validate data structure
            DateTimeFixFilterDataStructureValidator.Validate(filter);

            // must have at least one value
            FilterWithValuesValidator.ValidateHasValues<DateTime>(filter.ObjectId, filter.Values);
        }
    }
}
