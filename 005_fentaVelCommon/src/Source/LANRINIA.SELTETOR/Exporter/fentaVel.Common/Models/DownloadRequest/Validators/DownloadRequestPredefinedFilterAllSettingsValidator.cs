/*
 * Requires the settings to declare the All type, otherwise FilterSettingsTypeInvalid with the
 * settings' id, then applies the common parent-not-null check; no values are examined.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestPredefinedFilterAllSettingsValidator
  {
    public static void Validate(IDownloadRequestPredefinedFilterAllSettings settings)
    {
      if (settings.SettingsType != EPredefinedFilterSettings.All)
        throw new ExporterException(true, ExceptionErrorCodes.FilterSettingsTypeInvalid, settings.ObjectId);

      DownloadRequestPredefinedFilterSettingsValidator.Validate(settings);

      // NO 'Values' POSSOBLE ON 'ALL'
    }
  }
}
