/*
 * Common check run by the static and dynamic schedule settings validators: a null Parent throws
 * FilterSettingsParentNull with the settings' id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestScheduleFilterSettingsValidator
  {
    public static void Validate(IDownloadRequestScheduleFilterSettings settings)
    {
      if (settings.Parent == null)
        throw new ExporterException(true, ExceptionErrorCodes.FilterSettingsParentNull, settings.ObjectId);
    }
  }
}
