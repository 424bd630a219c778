/*
 * Checks a string range fix filter's type, raising FilterInvalidType, and its String data type
 * before handing it to FixRangeFilterDataStructureValidator, so these checks decide the error when
 * several rules fail.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class StringRangeFixFilterDataStructureValidator
    {
        public static void Validate(IStringRangeFixFilterDataStructure filter)
        {
            if (filter.FilterType != EFilterType.StringRangeFix)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidType, filter.ObjectId);
            if (filter.DataType != EFieldDataType.String)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            FixRangeFilterDataStructureValidator.Validate(filter);
        }
    }
}
