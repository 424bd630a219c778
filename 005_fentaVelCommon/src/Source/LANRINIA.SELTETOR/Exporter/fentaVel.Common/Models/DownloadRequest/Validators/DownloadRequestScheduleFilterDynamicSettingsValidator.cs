/*
 * Validates dynamic schedule-filter settings: the declared type must be Dynamic and a parent must
 * be set; the dynamic value itself is not checked, so any value passes.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScheduleFilterSettings;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestScheduleFilterDynamicSettingsValidator
  {
    public static void Validate(IDownloadRequestScheduleFilterDynamicSettings settings)
    {
      if (settings.SettingsType != ERecurrenceValuesType.Dynamic)
        throw new ExporterException(true, ExceptionErrorCodes.FilterSettingsTypeInvalid, settings.ObjectId);

      DownloadRequestScheduleFilterSettingsValidator.Validate(settings);

      // DO NOT CHECK 'Dynamic Value'
    }
  }
}
