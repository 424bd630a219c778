/*
 * Validates a whole download request: the package list must be non-null and non-empty, then each
 * package runs its own Validate, and the first exception thrown stops the rest.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestValidator
  {
    public static void Validate(IDownloadRequest obj)
    {
      if (obj.Packages == null)
        throw new ExporterException(true, ExceptionErrorCodes.DownloadRequestPackagesMustNotBeNull, obj.ObjectId);

      if (obj.Packages.Count <= 0)
        throw new ExporterException(true, ExceptionErrorCodes.DownloadRequestMustHaveAtLeastOnePackage, obj.ObjectId);

      foreach (var package in obj.Packages)
        package.Validate();
    }
  }
}
