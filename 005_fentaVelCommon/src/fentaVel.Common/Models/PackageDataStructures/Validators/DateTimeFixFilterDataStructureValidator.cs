using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class DateTimeFixFilterDataStructureValidator
    {
        public static void Validate(IDateTimeFixFilterDataStructure filter)
        {
            if (filter.FilterType != EFilterType.DateTimeFix)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidType, filter.ObjectId);
            if (filter.DataType != EFieldDataType.Date)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            FixFilterDataStructureValidator.Validate(filter);
        }
    }
}
