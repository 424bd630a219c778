/*
 * Checks one broken-state record. Its type must be Error, and its error object id must be present
 * and not the default Guid when the error code needs an id, and absent otherwise. Each failure
 * throws an ExporterException that carries the record's own object id.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Scheduling.Extensions;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;

namespace fentaVel.Common.Models.Scheduling.Validators
{
    public static class ScheduleStateBrokenTypeRecordValidator
    {
        public static void Validate(IScheduleStateBrokenTypeRecord record)
        {
            // Error is the only broken type accepted; any other value fails here, before the id
            // checks run.
            if (record.BrokenType != EScheduleStateBrokenType.Error)
            {
                throw new ExporterException(
                    true,
                    fentaVel.Common.Exceptions.ExceptionErrorCodes.ScheduleStateBrokenTypeRecordUnknownStateType,
                    record.ObjectId);
            }

            // An unknown error code makes IsErrorObjectIdRequired throw ArgumentException rather
            // than an ExporterException.
            if (record.ErrorCode.IsErrorObjectIdRequired())
            {
                if (!record.ErrorObjectId.HasValue)
                {
                    throw new ExporterException(
                        true,
                        fentaVel.Common.Exceptions.ExceptionErrorCodes.ScheduleStateBrokenTypeRecordObjectIdsMustNotBeNull,
                        record.ObjectId);
                }
                // A present but default-valued Guid counts as missing, so a SapConnectionDeleted
                // record that holds new Guid() fails.
                if (new Guid().Equals(record.ErrorObjectId))
                {
                    throw new ExporterException(
                        true,
                        fentaVel.Common.Exceptions.ExceptionErrorCodes.ScheduleStateBrokenTypeRecordObjectIdsMustNotBeDefault,
                        record.ObjectId);
                }
            }
            else
            {
                // DeletedUser records must carry no id at all, not even a default Guid.
                if (record.ErrorObjectId.HasValue)
                {
                    throw new ExporterException(
                        true,
                        fentaVel.Common.Exceptions.ExceptionErrorCodes.ScheduleStateBrokenTypeRecordObjectIdsMustBeNull,
                        record.ObjectId);
                }
            }
        }
    }
}
