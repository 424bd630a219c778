using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class NumericFixFilterDataStructureValidator
    {
        public static void Validate(INumericFixFilterDataStructure filter)
        {
            if (filter.FilterType != EFilterType.NumericFix)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidType, filter.ObjectId);
            if (filter.DataType != EFieldDataType.Numeric)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            FixFilterDataStructureValidator.Validate(filter);
        }
    }
}
