using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class NumericRangeFixFilterDataStructureValidator
    {
        public static void Validate(INumericRangeFixFilterDataStructure filter)
        {
            if (filter.FilterType != EFilterType.NumericRangeFix)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidType, filter.ObjectId);
            if (filter.DataType != EFieldDataType.Numeric)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            FixRangeFilterDataStructureValidator.Validate(filter);
        }
    }
}
