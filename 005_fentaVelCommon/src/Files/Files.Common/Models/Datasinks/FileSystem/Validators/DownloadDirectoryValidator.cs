/*
 * Checks a download directory before a snapshot is made, in a fixed order: identifier, then path,
 * then description. The first failed check throws an ExporterException with its own error code and
 * the object's identifier, so each call reports at most one problem.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Validators
{
    public static class DownloadDirectoryValidator
    {
        /// <summary> Validate IDownloadDirectory  </summary>
        public static void Validate(IDownloadDirectory obj)
        {
            ValidateObjectId(obj.ObjectId);
            ValidateDirectory(obj.ObjectId, obj.Directory);
            ValidateDescription(obj.ObjectId, obj.Description);
        }

        private static void ValidateObjectId(Guid objectId)
        {
            // new Guid() is the default value, so only an unset identifier fails and any other
            // value passes.
            Guid g = new Guid();
            if (g.Equals(objectId)) throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelDownloadDirectoryObjectIdDefault, objectId);
        }

        private static void ValidateDirectory(Guid objectId, String directoryString)
        {
            // Because the Directory setter trims, a whitespace-only path arrives here as an empty
            // string and fails this check.
            if (String.IsNullOrWhiteSpace(directoryString)) throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelDownloadDirectoryDirectoryNullorWhiteSpace, objectId);
        }

        private static void ValidateDescription(Guid objectId, String descriptionString)
        {
            if (String.IsNullOrWhiteSpace(descriptionString)) throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelDownloadDirectoryDescriptionNullorWhiteSpace, objectId);
        }
    }
}
