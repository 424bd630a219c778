/*
 * Validates a single-date input filter in a fixed order: the shared input filter structure checks,
 * a Date DataType, the DateTime sub-type, a filter clause that is not a range type, and, only when
 * IsRequired is set, at least one value. Type and sub-type failures throw ExporterException with
 * the filter's ObjectId and distinct error codes, so the first failing step decides the reported
 * code.
 */
namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
    using fentaVel.Common.Models.PackageDataStructures;
    using fentaVel.Common.Models.PackageDataStructures.Validators;

    public static class DownloadRequestInputFilterDateValidator
    {
        public static void Validate(IDownloadRequestInputFilterDate filter)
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
            if (filter.InputFilterSubType != EInputFilterSubType.DateTime)
            {
                // The range sub-type DateTimeRange is rejected here; it belongs to
                // DownloadRequestInputFilterDateRangeValidator.
                throw new ExporterException(
                        true,
                        ExceptionErrorCodes.FilterInvalidFilterSubType,
                        filter.ObjectId);
            }

            // must have a non-range type
            FilterDataStructureValidator.ValidateFilterClauseNotRangeType(filter.ObjectId, filter.FilterClause);

            // if filter is required then it must have at least one value
            if (filter.IsRequired)
            {
                // An optional filter with an empty Values list passes every check here.
                FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
            }
        }
    }
}
