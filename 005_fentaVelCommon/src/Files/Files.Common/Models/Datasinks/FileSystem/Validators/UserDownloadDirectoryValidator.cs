/*
 * Checks a user-to-directory link by testing the identifier, the user and the directory identifier
 * in that order, rejecting each when it is the default Guid. Each failure throws an
 * ExporterException with its own code, and every one carries the link's ObjectId rather than the
 * value that failed.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Validators
{
    public static class UserDownloadDirectoryValidator
    {
        /// <summary> Validate IUserDownloadDirectory </summary>
        public static void Validate(IUserDownloadDirectory obj)
        {
            ValidateObjectId(obj.ObjectId);
            ValidateUserId(obj.ObjectId, obj.UserId);
            ValidateDownloadDirectoryId(obj.ObjectId, obj.DownloadDirectoryId);
        }

        private static void ValidateObjectId(Guid objectId)
        {
            Guid g = new Guid();
            if (g.Equals(objectId)) throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelUserDownloadDirectoryObjectIdDefault, objectId);
        }

        private static void ValidateUserId(Guid objectId, Guid userId)
        {
            Guid g = new Guid();
            if (g.Equals(userId)) throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelUserDownloadDirectoryUserIdDefault, objectId);
        }

        private static void ValidateDownloadDirectoryId(Guid objectId, Guid directoryId)
        {
            Guid g = new Guid();
            // Only checks that a directory identifier is set; whether a matching download
            // directory exists is not tested here.
            if (g.Equals(directoryId)) throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelUserDownloadDirectoryDirectoryIdDefault, objectId);
        }
    }
}
