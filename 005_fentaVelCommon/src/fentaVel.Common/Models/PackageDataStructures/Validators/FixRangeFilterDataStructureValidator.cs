using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class FixRangeFilterDataStructureValidator
    {
        public static void Validate(IFixRangeFilterDataStructure filter)
        {
            FilterDataStructureValidator.Validate(filter);
            if (filter.Scope != EFilterScope.Global)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidScope, filter.ObjectId);
            FilterDataStructureValidator.ValidateFilterClauseRangeType(filter.ObjectId, filter.FilterClause);
        }
    }
}
