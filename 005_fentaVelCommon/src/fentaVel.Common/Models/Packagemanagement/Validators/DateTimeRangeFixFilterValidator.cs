/*
 * Validates a fixed date-time range filter in order: data-structure rules, that values exist, that
 * each range's Item1 is not greater than its Item2, and that no two ranges overlap.
 */
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    public static class DateTimeRangeFixFilterValidator
    {
        public static void Validate(IDateTimeRangeFixFilter filter)
        {
            DateTimeRangeFixFilterDataStructureValidator.Validate(filter);
            FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
            FilterWithValuesValidator.ValidateItem1EqualOrSmallerThanItem2(filter.ObjectId, filter.Values);
            FilterWithValuesValidator.ValidateNoRangeOverlapping(filter.ObjectId, filter.Values);
        }
    }
}
