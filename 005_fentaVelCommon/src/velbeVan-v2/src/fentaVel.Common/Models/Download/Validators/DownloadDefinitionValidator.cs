/*
 * Validates a download definition in two stages, its data structure first and then its records
 * limitation, and stops at the first exception thrown.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Helpers;
using fentaVel.Common.Models.DownloadDataStructure.Validators;
using fentaVel.Common.Models.Download.Interfaces;

namespace fentaVel.Common.Models.Download.Validators
{
    public static class DownloadDefinitionValidator
    {
        //---
        public static void Validate(IDownloadDefinition downloadDefinition)
        {
            // validate data structure validity
            DownloadDefinitionDataStructureValidator.Validate(downloadDefinition);

            // validate download records limitation
            if (downloadDefinition.RecordsLimitation == null)
                throw new ExporterException(true, ExceptionErrorCodes.DownloadDefinitionRecordsLimitationMustNotBeNull, downloadDefinition.ObjectId);
            // The null check above must run before this call, because Validate is called on the
            // limitation object itself.
            downloadDefinition.RecordsLimitation.Validate();
        }
    }
}
