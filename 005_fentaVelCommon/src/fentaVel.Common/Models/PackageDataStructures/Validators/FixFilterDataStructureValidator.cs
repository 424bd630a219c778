using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class FixFilterDataStructureValidator
    {
        public static void Validate(IFixFilterDataStructure filter)
        {
            FilterDataStructureValidator.Validate(filter);
            if (filter.Scope != EFilterScope.Global)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidScope, filter.ObjectId);
            FilterDataStructureValidator.ValidateFilterClauseNotRangeType(filter.ObjectId, filter.FilterClause);
        }
    }
}
