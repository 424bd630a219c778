using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Helper;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class FilterDataStructureValidator
    {
        public static void Validate(IFilterDataStructure filter)
        {
            if (string.IsNullOrWhiteSpace(filter.Name))
                throw new ExporterException(true, ExceptionErrorCodes.FilterNameNullOrWhitespace, filter.ObjectId);
        }

        public static void ValidateNotGenericDataType(Guid objectId, EFieldDataType dataType)
        {
            if (dataType == EFieldDataType.All)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, objectId);
        }

        public static void ValidateFilterClauseRangeType(Guid objectId, EFilterClause filterClause)
        {
            if (!EFilterClauseHelper.IsRangeFilterClause(filterClause))
                throw new ExporterException(true, ExceptionErrorCodes.FilterClauseInvalid, objectId);
        }

        public static void ValidateFilterClauseNotRangeType(Guid objectId, EFilterClause filterClause)
        {
            if (EFilterClauseHelper.IsRangeFilterClause(filterClause))
                throw new ExporterException(true, ExceptionErrorCodes.FilterClauseInvalid, objectId);
        }
    }
}
