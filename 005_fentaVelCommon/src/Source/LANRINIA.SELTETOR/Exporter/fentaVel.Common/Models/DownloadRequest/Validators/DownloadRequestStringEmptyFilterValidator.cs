/*
 * Validates a string-empty filter with the shared data-structure rules only; unlike the fix
 * filters, no value list is checked.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestStringEmptyFilterValidator
  {
    public static void Validate(IDownloadRequestStringEmptyFilter filter)
    {
      StringEmptyFilterDataStructureValidator.Validate(filter);
    }
  }
}
