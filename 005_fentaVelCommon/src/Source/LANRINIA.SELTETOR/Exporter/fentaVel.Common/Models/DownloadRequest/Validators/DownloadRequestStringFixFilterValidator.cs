/*
 * Validates a string fix filter: shared data-structure rules first, then
 * FilterWithValuesValidator.ValidateHasValues on its Values, reported under the filter's id.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestStringFixFilterValidator
  {
    public static void Validate(IDownloadRequestStringFixFilter filter)
    {
      StringFixFilterDataStructureValidator.Validate(filter);
      FilterWithValuesValidator.ValidateHasValues(filter.ObjectId, filter.Values);
    }
  }
}
