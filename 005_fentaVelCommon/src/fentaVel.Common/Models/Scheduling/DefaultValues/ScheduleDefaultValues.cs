/*
 * Supplies the default schedule state by calling the Ok-state factory each time it is read.
 */
using fentaVel.Common.Models.Scheduling.Interfaces;

namespace fentaVel.Common.Models.Scheduling.DefaultValues
{
    public static class ScheduleDefaultValues
    {
        public static IScheduleState ScheduleState => SchedulingFactory.ScheduleStateOk();
    }
}
