/*
 * Checks a schedule filter for type Schedule, data type Date and Global scope, and only then runs
 * the shared filter checks. A wrong type and a wrong data type both raise FilterDataTypeInvalid,
 * so the error code alone cannot tell them apart.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class ScheduleFilterDataStructureValidator
    {
        public static void Validate(IScheduleFilterDataStructure filter)
        {
            if (filter.FilterType != EFilterType.Schedule)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            if (filter.DataType != EFieldDataType.Date)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            if (filter.Scope != EFilterScope.Global)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidScope, filter.ObjectId);
            FilterDataStructureValidator.Validate(filter);
        }
    }
}
