/*
 * Validates a predefined filter by running the shared input-filter data-structure checks, then
 * requiring settings and calling the settings object's own Validate, so the concrete settings type
 * picks its rules.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestPredefinedFilterValidator
  {
    public static void Validate(IDownloadRequestPredefinedFilter filter)
    {
      PredefinedInputFilterDataStructureValidator.Validate(filter);

      ValidateSettings(filter.ObjectId, filter.Settings);      
    }

    private static void ValidateSettings(Guid objectId, IDownloadRequestPredefinedFilterSettings settings)
    {
      // A null settings object has no id of its own, so the error is reported under the filter's
      // id passed in.
      if (settings == null)
        throw new ExporterException(true, ExceptionErrorCodes.FilterSettingsNull, objectId);

      settings.Validate();
    }
  }
}
