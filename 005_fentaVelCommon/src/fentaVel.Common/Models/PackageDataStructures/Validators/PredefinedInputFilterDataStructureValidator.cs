/*
 * Checks that a predefined input filter is well formed and throws an ExporterException carrying
 * the filter's ObjectId at the first rule that fails.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class PredefinedInputFilterDataStructureValidator
    {
        public static void Validate(IPredefinedInputFilterDataStructure filter)
        {
            // The type is checked before the shared checks, so a wrong type is reported first even
            // when other fields are also invalid.
            if (filter.FilterType != EFilterType.Predefined)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            FilterDataStructureValidator.Validate(filter);
            FilterDataStructureValidator.ValidateNotGenericDataType(filter.ObjectId, filter.DataType);
            // Predefined filters must use System scope and the Equal clause; any other value is
            // rejected.
            if (filter.Scope != EFilterScope.System)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidScope, filter.ObjectId);
            if (filter.FilterClause != EFilterClause.Equal)
                throw new ExporterException(true, ExceptionErrorCodes.FilterClauseInvalid, filter.ObjectId);
            ValidateInputDataTemplateId(filter.ObjectId, filter.InputDataTemplateId);
        }

        public static void ValidateInputDataTemplateId(System.Guid objectId, string inputDataTemplateId)
        {
            // Null, empty and whitespace-only ids all fail; the method is public so the id can be
            // checked on its own.
            if(string.IsNullOrWhiteSpace(inputDataTemplateId))
                throw new ExporterException(true, ExceptionErrorCodes.FilterInputDataTemplateIdNullOrWhitespace, objectId);
        }
    }
}
