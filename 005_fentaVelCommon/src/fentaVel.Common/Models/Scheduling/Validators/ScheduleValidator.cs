/*
 * Validates a full schedule. It runs the shared download definition rules first, then checks the
 * state and the recurrence, each of which must be present and pass its own Validate. The first
 * failure throws.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadDataStructure.Validators;
using fentaVel.Common.Models.Scheduling.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Validators
{
    public static class ScheduleValidator
    {
        public static void Validate(ISchedule obj)
        {
            //Base validation.
            DownloadDefinitionDataStructureValidator.Validate(obj);

            // A null state is an error; no default state is substituted.
            if (obj.ScheduleState == null)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.ScheduleScheduleStateMustNotBeNull,
                    obj.ObjectId);
            }
            else
            {
                obj.ScheduleState.Validate();
            }

            // Recurrence is checked after the state, so a schedule with both wrong reports the
            // state error.
            if (obj.Recurrence == null)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.ScheduleRecurrenceMustNotBeNull,
                    obj.ObjectId);
            }
            else
            {
                obj.Recurrence.Validate();
            }
        }
    }
}
