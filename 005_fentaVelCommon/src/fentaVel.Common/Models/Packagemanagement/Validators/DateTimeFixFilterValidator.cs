/*
 * Validates a fixed date-time filter: first the data-structure rules for its type, then a check
 * that it has values, reported against its ObjectId.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    public static class DateTimeFixFilterValidator
    {
        public static void Validate(IDateTimeFixFilter filter)
        {
            DateTimeFixFilterDataStructureValidator.Validate(filter);
            FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
        }
    }
}
