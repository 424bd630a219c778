/*
 * Validates an Ok schedule state by checking only that its state type is Ok; a mismatch throws an
 * ExporterException with the object's id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;

namespace fentaVel.Common.Models.Scheduling.Validators
{
    public static class ScheduleStateOkValidator
    {
        public static void Validate(IScheduleStateOk obj)
        {
            if (obj.StateType != EScheduleState.Ok)
            {
                throw new ExporterException(
                    true,
                    fentaVel.Common.Exceptions.ExceptionErrorCodes.ScheduleStateOkInvalidStateType,
                    obj.ObjectId);
            }
        }
    }
}
