/*
 * Validates static script-filter settings, which carry optional From and To bounds. The declared
 * type must be Static and a parent present; the bounds are then checked differently depending on
 * whether the parent filter is required.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestScriptFilterStaticSettingsValidator
  {
    public static void Validate(IDownloadRequestScriptFilterStaticSettings settings)
    {
      if (settings.SettingsType != ERecurrenceValuesType.Static)
        throw new ExporterException(true, ExceptionErrorCodes.FilterSettingsTypeInvalid, settings.ObjectId);

      DownloadRequestScriptFilterSettingsValidator.Validate(settings);

      // A required filter needs both bounds, From tested first, and From must not exceed To; equal
      // bounds pass.
      if (settings.Parent.IsRequired)
      {
        if (!settings.From.HasValue)
          throw new ExporterException(true, ExceptionErrorCodes.FilterSettingsFromIsNull, settings.ObjectId);
        if (!settings.To.HasValue)
          throw new ExporterException(true, ExceptionErrorCodes.FilterSettingsToIsNull, settings.ObjectId);

        FilterWithValuesValidator.ValidateItem1SmallerThanOrEqualItem2(settings.ObjectId, settings.From.Value,
          settings.To.Value);
      }
      else
      {
        // Optional filter: a missing bound, or both missing, is accepted; the order check runs
        // only when both are set.
        if (settings.From.HasValue)
        {
          if (settings.To.HasValue)
            FilterWithValuesValidator.ValidateItem1SmallerThanOrEqualItem2(settings.ObjectId, settings.From.Value,
              settings.To.Value);
        }
      }
    }
  }
}
