namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
    using fentaVel.Common.Models.PackageDataStructures;
    using fentaVel.Common.Models.PackageDataStructures.Validators;

    public static class DownloadRequestInputFilterDateRangeValidator
    {
        public static void Validate(IDownloadRequestInputFilterDateRange filter)
        {
            // validate data structure
            InputFilterDataStructureValidator.Validate(filter);

            // must have correct type
            if (filter.DataType != EFieldDataType.Date)
            {
                throw new ExporterException(
                        true,
                        ExceptionErrorCodes.FilterDataTypeInvalid,
                        filter.ObjectId);
            }

            // must have correct kind
            if (filter.InputFilterSubType != EInputFilterSubType.DateTimeRange)
            {
                throw new ExporterException(
                        true,
                        ExceptionErrorCodes.FilterInvalidFilterSubType,
                        filter.ObjectId);
            }

            // must have a range type
            FilterDataStructureValidator.ValidateFilterClauseRangeType(filter.ObjectId, filter.FilterClause);

            // if filter is required then it must have at least one value
            if (filter.IsRequired)
            {
                FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
            }

            // check that item1 <= item2
            FilterWithValuesValidator.ValidateItem1EqualOrSmallerThanItem2(filter.ObjectId, filter.Values);

            // check that items do not overlap
            FilterWithValuesValidator.ValidateNoRangeOverlapping(filter.ObjectId, filter.Values);
        }
    }
}
