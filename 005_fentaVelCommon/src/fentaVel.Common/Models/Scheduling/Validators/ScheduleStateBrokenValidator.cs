/*
 * Validates a broken schedule state: its type must be Broken, it must hold at least one record,
 * and each record must pass its own validation. The first failure throws.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;

namespace fentaVel.Common.Models.Scheduling.Validators
{
    public static class ScheduleStateBrokenValidator
    {
        public static void Validate(IScheduleStateBroken obj)
        {
            if (obj.StateType != EScheduleState.Broken)
            {
                throw new ExporterException(
                    true,
                    fentaVel.Common.Exceptions.ExceptionErrorCodes.ScheduleStateBrokenInvalidStateType,
                    obj.ObjectId);
            }

            // An empty broken state fails, so records must be added before this validation runs.
            if (obj.Records.Count == 0)
            {
                throw new ExporterException(
                    true,
                    fentaVel.Common.Exceptions.ExceptionErrorCodes.ScheduleStateBrokenMustHaveAtLeastOneRecord,
                    obj.ObjectId);
            }

            // Records are checked in order, and the first invalid one stops the loop.
            foreach (var record in obj.Records)
            {
                record.Validate();
            }
        }
    }
}
