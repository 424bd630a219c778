/*
 * Validates dynamic script-filter settings: the declared type must be Dynamic and a parent must be
 * set; the dynamic value itself is not checked.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestScriptFilterDynamicSettingsValidator
  {
    public static void Validate(IDownloadRequestScriptFilterDynamicSettings settings)
    {
      if (settings.SettingsType != ERecurrenceValuesType.Dynamic)
        throw new ExporterException(true, ExceptionErrorCodes.FilterSettingsTypeInvalid, settings.ObjectId);

      DownloadRequestScriptFilterSettingsValidator.Validate(settings);

      // DO NOT CHECK 'Dynamic Value'
    }
  }
}
