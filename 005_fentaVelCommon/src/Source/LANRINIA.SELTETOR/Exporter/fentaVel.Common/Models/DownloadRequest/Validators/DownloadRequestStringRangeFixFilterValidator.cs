/*
 * Validates a string range fix filter in three steps: data-structure rules, a values check, then
 * ValidateRangeStartEndUnique on the same Values, all keyed to the filter's id.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestStringRangeFixFilterValidator
  {
    public static void Validate(IDownloadRequestStringRangeFixFilter filter)
    {
      StringRangeFixFilterDataStructureValidator.Validate(filter);
      FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
      FilterWithValuesValidator.ValidateRangeStartEndUnique(filter.ObjectId, filter.Values);
    }
  }
}
