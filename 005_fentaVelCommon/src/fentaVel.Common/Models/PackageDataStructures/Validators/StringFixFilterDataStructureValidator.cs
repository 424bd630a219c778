/*
 * Checks a string fix filter's type and String data type, then passes it to
 * FixFilterDataStructureValidator; a wrong type raises FilterInvalidType, and this method makes no
 * scope check.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class StringFixFilterDataStructureValidator
    {
        public static void Validate(IStringFixFilterDataStructure filter)
        {
            if (filter.FilterType != EFilterType.StringFix)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidType, filter.ObjectId);
            if (filter.DataType != EFieldDataType.String)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            FixFilterDataStructureValidator.Validate(filter);
        }
    }
}
