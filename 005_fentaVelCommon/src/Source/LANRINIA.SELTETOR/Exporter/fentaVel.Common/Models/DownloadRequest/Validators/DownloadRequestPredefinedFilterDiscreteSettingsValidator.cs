/*
 * Validates discrete predefined filter settings: the declared type must be Discrete, a parent must
 * be set, and values are demanded only when the parent filter is required.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestPredefinedFilterDiscreteSettingsValidator
  {
    public static void Validate(IDownloadRequestPredefinedFilterDiscreteSettings settings)
    {
      if (settings.SettingsType != EPredefinedFilterSettings.Discrete)
        throw new ExporterException(true, ExceptionErrorCodes.FilterSettingsTypeInvalid, settings.ObjectId);

      DownloadRequestPredefinedFilterSettingsValidator.Validate(settings);

      // Parent is non-null here because the common validator above already threw otherwise; for an
      // optional filter an empty Values list passes.
      if (settings.Parent.IsRequired)
      {
        // at least 1 value
        FilterWithValuesValidator.ValidateHasValues(settings.ObjectId, settings.Values);
      }
      // else - the user doesn't need to choose at least one.
    }
  }
}
