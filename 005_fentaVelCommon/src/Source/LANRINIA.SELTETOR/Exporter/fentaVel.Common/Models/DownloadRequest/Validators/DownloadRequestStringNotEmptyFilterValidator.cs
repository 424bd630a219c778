/*
 * Validates a string-not-empty filter with the shared data-structure rules only; no value list is
 * checked.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestStringNotEmptyFilterValidator
  {
    public static void Validate(IDownloadRequestStringNotEmptyFilter filter)
    {
      StringNotEmptyFilterDataStructureValidator.Validate(filter);
    }
  }
}
