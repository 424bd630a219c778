namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
    using fentaVel.Common.Models.PackageDataStructures.Validators;

    public static class DownloadRequestDateTimeRangeFixFilterValidator
    {
        public static void Validate(IDownloadRequestDateTimeRangeFixFilter filter)
        {
            // validate data structure
            DateTimeRangeFixFilterDataStructureValidator.Validate(filter);

            // must have at least one value
            FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);

            // check that item1 <= item2
            FilterWithValuesValidator.ValidateItem1EqualOrSmallerThanItem2(filter.ObjectId, filter.Values);

            // check that items do not overlap
            FilterWithValuesValidator.ValidateNoRangeOverlapping(filter.ObjectId, filter.Values);
        }
    }
}
