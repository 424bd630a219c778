namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
    using fentaVel.Common.Models.PackageDataStructures;
    using fentaVel.Common.Models.PackageDataStructures.Validators;

    public static class DownloadRequestInputFilterStringRangeValidator
    {
        public static void Validate(IDownloadRequestInputFilterStringRange filter)
        {
            // validate data structure
            InputFilterDataStructureValidator.Validate(filter);

            // must have correct type
            if (filter.DataType != EFieldDataType.String)
            {
                throw new ExporterException(
                        true,
                        ExceptionErrorCodes.FilterDataTypeInvalid,
                        filter.ObjectId);
            }

            // must have correct kind
            if (filter.InputFilterSubType != EInputFilterSubType.StringRange)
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

            // check that range start and end are unique
            FilterWithValuesValidator.ValidateRangeStartEndUnique(filter.ObjectId, filter.Values);
        }
    }
}
