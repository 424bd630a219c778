/*
 * Validates a script filter by running the shared data-structure checks, then requiring settings
 * and calling the settings object's own Validate, so static and dynamic settings apply their own
 * rules.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestScriptFilterValidator
  {
    public static void Validate(IDownloadRequestScriptFilter filter)
    {
      ScriptFilterDataStructureValidator.Validate(filter);

      ValidateSettings(filter.ObjectId, filter.Settings);
    }

    private static void ValidateSettings(Guid objectId, IDownloadRequestScriptFilterSettings settings)
    {
      // A null settings object has no id of its own, so the error is reported under the filter's
      // id passed in.
      if (settings == null)
        throw new ExporterException(true, ExceptionErrorCodes.FilterSettingsNull, objectId);

      settings.Validate();
    }
  }
}
