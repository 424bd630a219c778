/*
 * Decides, for each broken-state error code, whether a record must name the object that caused the
 * error; the record validator relies on this answer.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Scheduling.Extensions;

namespace fentaVel.Common.Models.Scheduling.Extensions
{
    public static class EScheduleStateBrokenTypeErrorExtension
    {
        /// <summary>
        /// Determines whether an ObjectId n needed to define the ErrorReason.
        /// </summary>
        public static bool IsErrorObjectIdRequired(this EScheduleStateBrokenTypeError errorType)
        {
            switch (errorType)
            {
                case EScheduleStateBrokenTypeError.DeletedUser:
                    return false;
                case EScheduleStateBrokenTypeError.SapCredentialsDeleted:
                case EScheduleStateBrokenTypeError.SapCredentialsInvalid:
                case EScheduleStateBrokenTypeError.SapConnectionDeleted:
                case EScheduleStateBrokenTypeError.UserHasNoAccessToSapSystem:
                    return true;
                default:
                    // Any other value, such as an unlisted code or a cast integer, throws
                    // ArgumentException, so validating a record with that code fails here.
                    throw new ArgumentException();
            }
        }
    }
}
