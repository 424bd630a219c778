using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class DateTimeRangeFixFilterDataStructureValidator
    {
        public static void Validate(IDateTimeRangeFixFilterDataStructure filter)
        {
            if (filter.FilterType != EFilterType.DateTimeRangeFix)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidType, filter.ObjectId);
            if (filter.DataType != EFieldDataType.Date)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            FixRangeFilterDataStructureValidator.Validate(filter);
        }
    }
}
