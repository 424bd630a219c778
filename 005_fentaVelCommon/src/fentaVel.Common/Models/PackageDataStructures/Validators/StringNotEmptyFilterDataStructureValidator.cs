/*
 * Checks a string-not-empty filter for type StringNotEmpty, data type String and Global scope,
 * then runs the shared checks; a wrong type and a wrong data type both raise
 * FilterDataTypeInvalid.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class StringNotEmptyFilterDataStructureValidator
    {
        public static void Validate(IStringNotEmptyFilterDataStructure filter)
        {
            if (filter.FilterType != EFilterType.StringNotEmpty)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            if (filter.DataType != EFieldDataType.String)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            if (filter.Scope != EFilterScope.Global)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidScope, filter.ObjectId);
            FilterDataStructureValidator.Validate(filter);
        }
    }
}
