/*
 * Checks a download definition before use and throws an ExporterException carrying the
 * definition's ObjectId at the first rule it breaks. The schedule and owner ids must not be the
 * empty Guid, the name must hold non-whitespace text, slots must be positive, and the export
 * settings must be present and pass their own Validate. At least one download request is required,
 * and each request then validates itself. The checks run in a fixed order, so a definition with
 * several faults reports only the first.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadDataStructure.Interfaces;
using System;

namespace fentaVel.Common.Models.DownloadDataStructure.Validators
{
    public static class DownloadDefinitionDataStructureValidator
    {
        #region Methods

        #region Validation

        public static void Validate(IDownloadDefinitionDataStructure obj)
        {
            // Callers must pass a non-null obj, since its members are read without a check;
            // Guid.Empty is treated as an id that was never assigned.
            if (default(Guid).Equals(obj.ScheduleId))
                throw new ExporterException(true, ExceptionErrorCodes.DownloadDataStructureScheduleIdMustNotBeDefault,
                    obj.ObjectId);

            if (default(Guid).Equals(obj.OwnerId))
                throw new ExporterException(true,
                    ExceptionErrorCodes.DownloadDataStructureOwnerMustNotBeNullOrWhitespace, obj.ObjectId);

            if (string.IsNullOrWhiteSpace(obj.Name))
                throw new ExporterException(true,
                    ExceptionErrorCodes.DownloadDataStructureNameMustNotBeNullOrWhitespace, obj.ObjectId);

            // Zero and negative slot counts are both rejected.
            if (obj.Slots <= 0)
                throw new ExporterException(true,
                    ExceptionErrorCodes.DownloadDataStructureSettingsSlotsMustBePositive, obj.ObjectId);

            if (obj.TargetFormatExportSettings == null)
                throw new ExporterException(true,
                    ExceptionErrorCodes.DownloadDataStructureSettingsTargetFormatExportSettingsMustNot, obj.ObjectId);

            // The null check just above must come first; otherwise this call would fail with a
            // NullReferenceException instead of the coded error.
            obj.TargetFormatExportSettings.Validate();

            if (obj.DownloadRequests == null)
                throw new ExporterException(true,
                    ExceptionErrorCodes.DownloadDataStructureDownloadRequestMustNotBeNull, obj.ObjectId);

            // The null check comes before Count so an absent list and an empty list raise
            // different error codes.
            if (obj.DownloadRequests.Count <= 0)
                throw new ExporterException(true,
                    ExceptionErrorCodes.DownloadDataStructureMustHaveAtLeastOneDownloadRequest, obj.ObjectId);

            // Each request's own Validate runs in list order, so the first failing request ends
            // the loop.
            foreach (var request in obj.DownloadRequests)
                request.Validate();
        }

        #endregion

        #endregion
    }
}
