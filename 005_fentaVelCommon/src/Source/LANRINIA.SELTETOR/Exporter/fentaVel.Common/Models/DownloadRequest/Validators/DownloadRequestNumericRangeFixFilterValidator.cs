/*
 * Validates a numeric range fix filter: first the shared data-structure rules, then its Values
 * through FilterWithValuesValidator.ValidateHasValues, reported under the filter's id.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestNumericRangeFixFilterValidator
  {
    public static void Validate(IDownloadRequestNumericRangeFixFilter filter)
    {
      NumericRangeFixFilterDataStructureValidator.Validate(filter);
      FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
    }
  }
}
